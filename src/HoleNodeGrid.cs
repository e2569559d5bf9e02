using UnityEngine;

/// <summary>
/// An object's hole in the walk grid, kept active in step with the object.
/// </summary>
public class HoleNodeGrid : MonoBehaviour {

   public void setactive(bool _active){
      gameObject.SetActive(_active);
   }
}
