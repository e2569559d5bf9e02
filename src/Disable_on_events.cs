/*
 * At start, keeps this object and its hole grid active only if at least one listed event has not
 * happened. If no events are listed, it hides them.
 */
using UnityEngine;

public class Disable_on_events : MonoBehaviour {

   public string[] events_disable;
   bool enamble;
   public HoleNodeGrid hole;

   void Start () {

      if (events_disable != null && events_disable.Length > 0 ){
         for (int i=0 ; i < events_disable.Length; i++){
            if (!root.get_event(events_disable[i])){
               enamble = true;
            }
         }
      }

      gameObject.SetActive( enamble );
      if (hole != null){
         hole.setactive(enamble);
      }
   }
}
