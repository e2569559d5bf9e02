/// <summary>
/// Takes the mouse events that dialog_collider_mouseEvents_bh forwards from a child collider.
/// </summary>
public interface Iclick_target_parent {
   void OnMouseUpAsButton ();
   void OnMouseEnter ();
   void OnMouseExit ();
}
