using UnityEngine;

/// <summary>
/// The base of objects that the player uses: a click on the object completes its use.
/// </summary>
public class Interactable_object : MonoBehaviour {

   public virtual void Start () {
   }

   public virtual void complete_use_action (){
   }

   void OnMouseUpAsButton(){
      complete_use_action ();
   }
}
