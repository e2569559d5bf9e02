/*
 * At start, switches on go if the named event has happened; "none" skips the check.
 */
using UnityEngine;

public class Enable_on_event : MonoBehaviour {

   public GameObject go;
   public string event_name = "none";
   void Start () {


      if ( event_name != "none" && go != null && root.get_event( event_name ) ){
         go.SetActive( true );
      }

   }
}
