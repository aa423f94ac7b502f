/*
 * Sets a CarControl's pedal values from a held on-screen button. ButonaTiklandi and ButonBirakildi
 * set drag, and vites chooses dir. While the button is held, each Update writes full forward for
 * dir 0 or full reverse for dir 1; when it is not held, Update zeroes all three values.
 */
using System;
using UnityEngine;

[Serializable]
public class GearButtonInput : MonoBehaviour
{
    public CarControl carcontrol;
    public float dir;
    public virtual void  Start()
	{
	}

    private bool drag = false;	

    public virtual void ButonaTiklandi()
    {
        drag = true;
    }
	
	public virtual void ButonBirakildi()
	{
        drag = false;
    }
    
	public virtual void  Update()
	{
        if (drag) //Oyundaki butonun üstünden parman kalkmaması gerekiyor, yoksa drag false döner düz gider araba.
        {
            // While held, a dir other than 0 or 1 writes nothing, so the previous values stay.
            if (dir == 0)
			{
                carcontrol.forwardValue = 1;
                carcontrol.reverseValue = 0;
                carcontrol.breakValue = 0;
            }
            else if (dir == 1)
            {
                carcontrol.forwardValue = 0;
                carcontrol.reverseValue = 1;
                carcontrol.breakValue = 0;

            }
		}
        else
		{
            // breakValue is 0 in every branch, so this script never brakes.
            carcontrol.forwardValue = 0;
            carcontrol.reverseValue = 0;
            carcontrol.breakValue = 0;
        }

    }
	
	
	public virtual void  vites(float direction)
	{
		dir = direction;
	}
}
