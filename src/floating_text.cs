using UnityEngine;

/// <summary>
/// A text shown over its target. It follows the target by being its child.
/// </summary>
public class floating_text : MonoBehaviour {

   public string Text{ set{ GetComponent<UnityEngine.UI.Text>().text = value; } }
   public Color Color{ set{ GetComponent<UnityEngine.UI.Text>().color = value; } }

   public void set_target(GameObject _target){
      transform.parent = _target.transform;
   }

   public bool is_target(GameObject _target){
      return transform.parent == _target.transform;
   }
}
