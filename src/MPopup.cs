/*
 * Declares an MScene subclass that adds no members of its own.
 */
using UnityEngine;

public class MPopup : MScene {
	
}
