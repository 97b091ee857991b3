// Stand-in for NGUI's widgets, a third-party package that no registry serves: only the members these
// scripts call, as components.
using System;
using UnityEngine;

public class UISprite : MonoBehaviour {
	public Color color = Color.white;
	float fill = 1;

	// Kept within 0 to 1.
	public float fillAmount {
		get { return fill; }
		set { fill = Math.Max(0, Math.Min(1, value)); }
	}
}

public class UILabel : MonoBehaviour {
	public string text;
}

public class UIPanel : MonoBehaviour {
	public float alpha = 1;
}
