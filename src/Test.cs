/*
 * Minimal MScene that only runs the base GUI setup, with an Update that does nothing.
 */
using UnityEngine;

public class Test : MScene {
	protected override void InitGui() {
		base.InitGui();
		
	}
	void Update() {
		
	}
}
