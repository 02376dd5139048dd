/*
 * Static integer codes for the normal-mode plushy kinds, numbered in sequence from 0 to 20 so each
 * value can work as an index or a type code. The fields are static but not readonly, so any code
 * can reassign them while the game runs.
 */
using UnityEngine;

public class NormalModePlushyValues{
	/// <summary>
	/// There is no initializer, so this takes the int default of 0, which starts the sequence.
	/// </summary>
	public static int HAMMY_PLUSHY_1;
	public static int HAMMY_PLUSHY_2 = 1;
	public static int HAMMY_PLUSHY_3 = 2;
	public static int HAMMY_PLUSHY_4 = 3;
	public static int CORGI_PLUSHY = 4;
	public static int BERNESE_DOG_PLUSHY = 5;
	public static int LABRADOR_PLUSHY = 6;
	public static int JOHN_PLUSHY = 7;
	public static int YENA_PLUSHY = 8;
	public static int CAT_PLUSHY_1 = 9;
	public static int CAT_PLUSHY_2 = 10;
	public static int CAT_PLUSHY_3 = 11;
	public static int CUPCAKE_PLUSHY_1 = 12;
	public static int CUPCAKE_PLUSHY_2 = 13;
	public static int FLAN_PLUSHY = 14;
	public static int PINK_ICECREAM_PLUSHY = 15;
	public static int CHOCO_ICECREAM_PLUSHY = 16;
	public static int BEAR_PLUSHY_1 = 17;
	public static int BEAR_PLUSHY_2 = 18;
	public static int CAR_HAMMY_PLUSHY = 19;
	public static int BONUS_DANGO_PLUSHY = 20;
}
