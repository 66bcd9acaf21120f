/*
 * Tag strings compared against GameObject.tag by the trigger handlers; each must match a tag
 * defined in the project.
 */
using UnityEngine;

public static class Tags
{
	public static string Knight = "Knight";
	public static string Ghost = "Ghost";
	public static string Floor = "Floor";
	public static string Priest = "Priest";
	public static string Igor = "Igor";
	public static string Guard = "Guard";
	public static string Princess = "Princess";
	public static string Trap = "Trap";
}
