using System;
using UnityEngine;

[Serializable]
public class PurchaseButton : MonoBehaviour
{
	public GameObject InfoText1 ;
	public GameObject InfoText2 ;
	public GameObject PurchasePanel ;
	public virtual void  Start (){}
	
	public virtual void  Update (){}
	
	public virtual void  OnMouseDown (){
		this.InfoText1.SetActive ( true  ) ; 
		this.InfoText2.SetActive ( true  ) ; 
		// lockLevel holds the upgrade level. Going from 0 to 1 costs 150 coins and from 1 to 2 costs
		// 300. At level 2 a click only shows the info texts.
		if ( Total.lockLevel == 0  )
		{
			Total.lockLevel = 1 ; 
			Total.coinCount -= 150 ; 
			this.PurchasePanel.SetActive ( false  ) ; 
		}
		else
		{
			if ( Total.lockLevel == 1  )
			{
				Total.lockLevel = 2 ; 
				Total.coinCount -= 300 ; 
				this.PurchasePanel.SetActive ( false  ) ; 
			}
		}
	}
	
	public virtual void  Main(){}
}
