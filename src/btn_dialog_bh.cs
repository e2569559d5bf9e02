/*
 * A clickable dialog option. Init sets its text, the index of the tree item it stands for and its
 * vertical offset, then sizes the text box and the background. A click calls the parent tree's
 * select_item with that index, and hovering swaps the text color. next_offset returns this
 * option's height plus its own offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class btn_dialog_bh : MonoBehaviour, Iclick_target_parent {

   const float bottom_diag_margin = 0.5f;

   public Text display_text;
   public GameObject background;

   float text_width;
   float text_height;
   float text_scale{get{return text_size.localScale.x;}}
   float y_position_offset;
   public int item_indx;
   public RectTransform text_size;

   Dialog_tree parent_tree;
   bool is_bottom_diag;

   public Color text_normal_color = Color.white;
   public Color text_hightlight_color = Color.yellow;

   public void Init( Dialog_tree _parent_tree, string _display_text, int _indx, float _y_offset = 0 ){
      y_position_offset = _y_offset;
      set_text = _display_text;
      item_indx = _indx;
      parent_tree = _parent_tree;
      display_text.fontSize = root.text_size_actual;
      // A zero or negative offset marks the bottom option, which check_text_size gives an extra
      // margin.
      if (y_position_offset <= 0 ){
         is_bottom_diag = true;
      }
      check_text_size ();
   }

   public float next_offset(){
      return text_height + y_position_offset;
   }

   public void check_text_size(){

      // Width is 80% of twice the default camera width. Sizes are divided by text_scale so they
      // match the scaled transform.
      text_width = resolution_manager.Default_camera_width * 2f * 0.8f;

      text_height = display_text.preferredHeight * text_scale;

      text_size.sizeDelta = new Vector2(text_width/text_scale, text_height/text_scale);

      // Height is measured again because preferredHeight depends on the width just applied:
      // wrapping at the new width can add lines.
      text_height = display_text.preferredHeight * text_scale;

      if (is_bottom_diag) {
         text_height += bottom_diag_margin;
         text_size.transform.Translate(0, bottom_diag_margin, 0);
      }

      text_size.sizeDelta = new Vector2(text_width/text_scale, text_height/text_scale);

      // The background spans the full doubled camera width and matches the final height, including
      // any bottom margin.
      background.transform.localScale = new Vector3(resolution_manager.Default_camera_width * 2f , text_height, 1);
   }


   Color Text_color{set{ display_text.color = value; }}

   public string set_text{
      set {
         if (!root.cat_mode) {
            display_text.text = value;
         }else{
            // In cat mode, the value is passed through root.get_cat_text instead of being shown
            // directly.
            display_text.text = root.get_cat_text(value); 
         }
      }
   }

   // events

   public void OnMouseUpAsButton(){
      parent_tree.select_item( item_indx );
   }

   public void OnMouseEnter(){
      Text_color = text_hightlight_color;
   }

   public void OnMouseExit(){
      Text_color = text_normal_color;
   }


}
