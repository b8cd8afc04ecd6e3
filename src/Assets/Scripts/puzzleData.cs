/*
 * Declares the Strana and Rotacija enums under the PuzzleData namespace.
 */
using UnityEngine;


namespace PuzzleData
{
    public enum Strana {ispupcenje, udubljenje, ravno };
    /// <summary>
    /// Members number 0 to 3, so r180 casts to 2.
    /// </summary>
    public enum Rotacija { r0 = 0, r90,r180,r270};
}
