/*
 * Shows a touch-driven steering wheel. Start places it, and Update follows one finger's angle
 * around the centre while the wheel is held; otherwise it eases the angle back to zero. OnGUI
 * draws the texture rotated by that angle, and EgimiAl returns the angle scaled to -1..1. Whenever
 * the angle changes, Update sends it in degrees to each listener.
 */
using System;
using UnityEngine;

[Serializable]
public class SteeringWheel : MonoBehaviour
{
	public float maksimumDonusAcisi = 500;
	
	public float direksiyonEbat = 250;
	
	public Vector2 deltaPivot = Vector2.zero;
	
	public float direksiyonDuzelmeHizi = 200;
	
	public Texture2D direksiyonTexture;
	
	private float direksiyonEgim;
	
	private bool direksiyonTutuluyor;
	
	private Rect direksiyonKonum;
	
	private Vector2 direksiyonMerkez;
	
	private float direksiyonEskiEgim;
	
	private int parmakId = -1;
	
	public GameObject[] SteeringWheelRotatedListeners;
	
	public virtual void  Start()
	{
		direksiyonTutuluyor = false;
		// GUI rect with y down: a square 45% of screen height on a side whose top sits at 55% of
		// the height, so it reaches the bottom edge.
		direksiyonKonum = new Rect(Screen.width * 0.03f, Screen.height * 0.55f, Screen.height * 0.45f, Screen.height * 0.45f);
		// Centre with y flipped to touch coordinates. For example, on a 1000-high screen: 1000 -
		// 550 - 225 = 225.
		direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
		direksiyonEgim = 0;
    }

	public virtual float EgimiAl()
	{
		return direksiyonEgim / maksimumDonusAcisi;
    }

	public virtual void  OnGUI()
	{
		Matrix4x4 eskiDeger = GUI.matrix;
		// Rotates GUI.matrix around the rect centre offset by deltaPivot. Restoring the matrix
		// afterwards keeps later GUI calls unrotated.
		GUIUtility.RotateAroundPivot(direksiyonEgim, direksiyonKonum.center + deltaPivot);
		GUI.Box(direksiyonKonum, direksiyonTexture, GUI.skin.label);
		GUI.matrix = eskiDeger;
    }

	public virtual void  Update()
	{
		// Gözlemlenen direksiyonEgim değerini, işlemler başlamadan önce eskitiyoruz:
		float oncekiEgim = direksiyonEgim;
		
		// Direksiyon şu anda tutuluyorsa bu direksiyon açısını güncele:
		if (direksiyonTutuluyor)
		{
			Vector2 parmakKonumu = new Vector2();
			
			foreach (Touch item in Input.touches)
			{
				if (item.fingerId == parmakId)
				{
					parmakKonumu = item.position;
					
					if (item.phase == TouchPhase.Ended || item.phase == TouchPhase.Canceled)
						direksiyonTutuluyor = false;
				}
			}
			
			// Vector2.Angle is unsigned, from 0 to 180, so the finger's side sets the sign. For
			// example, a change from 30 to 45 on the right adds 15. Summing these changes lets the
			// wheel pass 180 degrees.
			float yeniEgim = Vector2.Angle(Vector2.up, parmakKonumu - direksiyonMerkez);
			
			// Touches within 20 pixels of the centre are skipped, because small moves there swing
			// the angle widely.
			if (Vector2.Distance(parmakKonumu, direksiyonMerkez) > 20)
			{
				if (parmakKonumu.x > direksiyonMerkez.x)
					direksiyonEgim += (yeniEgim - direksiyonEskiEgim);
				else
					direksiyonEgim -= (yeniEgim - direksiyonEskiEgim);
			}
			
			
			if (direksiyonEgim > maksimumDonusAcisi)
				direksiyonEgim = maksimumDonusAcisi;
			else if (direksiyonEgim < -maksimumDonusAcisi)
				direksiyonEgim = -maksimumDonusAcisi;
			
			direksiyonEskiEgim = yeniEgim;
        }
		// Eğer direksiyon tutulmuyorsa direksiyonu düzeltmeyi dene:
		else
		{
			
			foreach (Touch item in Input.touches)
			{
				if (item.phase == TouchPhase.Began)
				{
					// Touch y is flipped to GUI coordinates before the rect test.
					if (direksiyonKonum.Contains(new Vector2(item.position.x, Screen.height - item.position.y)))
					{
						direksiyonTutuluyor = true;
						// Stores the start angle so the first held frame adds only the movement
						// since the touch.
						direksiyonEskiEgim = Vector2.Angle(Vector2.up, item.position - direksiyonMerkez);
						parmakId = item.fingerId;
					}
				}
			}
			
			// Eğer direksiyonEgim 0 değilse, direksiyonun düzelmesini bekle:
			if (!Mathf.Approximately(0, direksiyonEgim))
			{
				// Eases back at direksiyonDuzelmeHizi degrees per second and snaps to 0 instead of
				// overshooting. For example, at 200 and 0.02 s the step is 4, so an angle of 3
				// becomes 0.
				float eklenecek = direksiyonDuzelmeHizi * Time.deltaTime;
				
				if (Mathf.Abs(eklenecek) > Mathf.Abs(direksiyonEgim))
					direksiyonEgim = 0;
				else if (direksiyonEgim > 0)
					direksiyonEgim -= eklenecek;
				else
					direksiyonEgim += eklenecek;
			}
		}
		
		// direksiyonEgim değiştiyse, gelen yeni değeri bütün bildirim alanlarına ilet:
		if (direksiyonEgim != oncekiEgim)
		{
			// With DontRequireReceiver, listeners that lack the method are passed over without
			// error.
			for (int i = 0; i < SteeringWheelRotatedListeners.Length; i++)
				SteeringWheelRotatedListeners[i].SendMessage("SteeringWheelRotated", direksiyonEgim, SendMessageOptions.DontRequireReceiver);
		}
    }
}
