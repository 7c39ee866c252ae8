/*
 * Resizes the UI element every frame to a square whose side is tamano times screen width: 0.3 of
 * 1000 pixels gives 300.
 */
using UnityEngine;
using System;

[Serializable]
public class Cuadrar : MonoBehaviour
{
	public float tamano= 0.3f;
	public virtual void  Start (){}
	
	public virtual void  Update (){
		float tamanoPixeles= Screen.width * tamano;
		RectTransform rectTransform= gameObject.GetComponent<RectTransform>();
		rectTransform.sizeDelta=new Vector2(tamanoPixeles,tamanoPixeles);
	}
}
