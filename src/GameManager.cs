using UnityEngine;

/// <summary>
/// The game's shared state: one flag per topping, where false means picked. It lives through
/// level loads.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager();

	public bool Red_Paste, Olive, Cheese, Chili, Meat, Green_leaf, Tomato, Mashroom, Green_chili, Refresh, Onion, Red_chili;
}
