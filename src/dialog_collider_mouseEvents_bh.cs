/*
 * Relays mouse click and hover events from this collider to _parent, which Start casts to
 * Iclick_target_parent.
 */
using UnityEngine;

public class dialog_collider_mouseEvents_bh : MonoBehaviour {

   public Object _parent;
   Iclick_target_parent parent;

   void Start () {
      parent = (Iclick_target_parent)_parent; 
   }

   void OnMouseUpAsButton(){
      parent.OnMouseUpAsButton();
   }
   void OnMouseEnter(){ 
      parent.OnMouseEnter();
   }

   void OnMouseExit(){
      parent.OnMouseExit();
   }
   

}
