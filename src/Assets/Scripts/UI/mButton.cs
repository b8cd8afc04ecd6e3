/*
 * Plays a squeeze-and-release scale animation on a button's transform. The press and release calls
 * only set the start and end scales and reset progress. Animiranje must be called every frame by
 * the owner to actually move the scale.
 */
namespace GardeRo.UI {
	using UnityEngine;
	public class mButton {
		private Vector3 startScale;
		private bool bAnimFinish = true;
		private Vector3 aFrom;
		private Vector3 aTo;

		public GameObject btn;
		public Transform CONTENT;
		private bool bAnimIn; 
		private bool bAnimOut;
		public bool bSendMessage;

		private float timeProgres;
		private float vremeAnimacije = 0.03f;

		public mButton (GameObject _btn, float _animTime) {
			vremeAnimacije = _animTime;
			btn = _btn;
			CONTENT = btn.transform;
			startScale = CONTENT.localScale;
		}
		
		public void btnDownAnim()
		{
			Debug.Log(vremeAnimacije);
			if(bAnimFinish)
			{
				bAnimIn = true;
				bAnimOut = false;
				bAnimFinish = false;
				timeProgres = 0;
				aFrom = startScale;
				// Press target: width divided by 1.1 and height multiplied by 1.1.
				aTo = new Vector3 (startScale.x/1.1f, startScale.y*1.1f, startScale.z);
			}
		}
		
		public void btnUpAnim()
		{
			// A release is honored only after a press started, and it eases from the current scale
			// back to the original.
			if(bAnimIn)
			{
				bAnimIn = false;
				bAnimOut = true;
				bAnimFinish = false;
				timeProgres = 0;
				aTo = startScale;
				aFrom = CONTENT.localScale;
			}
		}
		public void Animiranje()
	        {
			if(!bAnimFinish)
			{
				// With the default 0.03 s at 60 fps, each frame adds about 0.56, so the animation
				// ends in two frames; Lerp clamps values past 1.
				timeProgres += Time.deltaTime / vremeAnimacije;
				Vector3 v = Vector3.Lerp(aFrom, aTo, timeProgres);
                CONTENT.localScale = v;
				if(timeProgres>1)
                {
					bAnimFinish = true;
					bAnimOut = false;
                }
			}
		}

	}
}
