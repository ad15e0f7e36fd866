// Stands in for NGUI: UIPanel, UIScrollView (its panel: the UIPanel on the same object), UIGrid (cell
// height) and UILocalize (the localization key of a label).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UIScrollView : MonoBehaviour
{
	public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class UIGrid : MonoBehaviour
{
	public float cellHeight;
}

public class UILocalize : MonoBehaviour
{
	public string key;
}
