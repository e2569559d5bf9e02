/*
 * Plays a sound clip once at a world position through AudioSource.
 */
using UnityEngine;

public static class music_manager {

   public static void play_sound(AudioClip _clip, Vector3 _position){
      AudioSource.PlayClipAtPoint(_clip, _position);
   }
}
