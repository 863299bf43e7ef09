/// <summary>
/// The customization items' prices: item n costs the entry at n - 1, and item 1 is free.
/// </summary>
public class itemsPriceMenu
{
	public static int[] glovePrice = { 0, 100, 150, 200, 250 };
	public static int[] beardPrice = { 0, 50, 100, 150, 200 };
	public static int[] hairPrice = { 0, 100, 150, 200, 250 };
	public static int[] moustachePrice = { 0, 50, 100, 150, 200 };
	public static int[] shortsPrice = { 0, 100, 150, 200, 250 };
	public static int[] skinPrice = { 0, 150, 200, 250, 300 };
	public static int[] tattoosPrice = { 0, 200, 250, 300, 350 };
}
