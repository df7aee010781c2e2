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
		// lck holds the upgrade level. Going from 0 to 1 costs 150 coins and from 1 to 2 costs
		// 300. At level 2 a click only shows the info texts.
		if ( Total.lck == 0  )
		{
			Total.lck = 1 ; 
			Total.cn -= 150 ; 
			this.PurchasePanel.SetActive ( false  ) ; 
		}
		else
		{
			if ( Total.lck == 1  )
			{
				Total.lck = 2 ; 
				Total.cn -= 300 ; 
				this.PurchasePanel.SetActive ( false  ) ; 
			}
		}
	}
	
	public virtual void  Main(){}
}
