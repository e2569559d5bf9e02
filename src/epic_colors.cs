/*
 * Turns a six-digit hex string into an opaque Color; "FFFF00" gives r 1, g 1, b 0.
 */
using UnityEngine;
using System.Globalization;

public static class epic_colors {

   /// <summary>
   /// "RRGGBB" to a Color.
   /// </summary>
   public static Color hexToColor(string _hex){
      int rgb = int.Parse(_hex, NumberStyles.HexNumber);
      return new Color((rgb >> 16 & 255) / 255f, (rgb >> 8 & 255) / 255f, (rgb & 255) / 255f);
   }
}
