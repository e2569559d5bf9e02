public static class resolution_manager {

   /// <summary>
   /// Half the default camera's width in world units: orthographic size 5 at 16:9.
   /// </summary>
   public const float Default_camera_width = 5f * 16f / 9f;
}
