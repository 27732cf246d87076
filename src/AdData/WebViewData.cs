using UnityEngine;
using AdDataExtension;


namespace AdData
{
	/// <summary>
	/// The game reads nothing from this network's asset yet; AdMasterData only holds it.
	/// </summary>
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/WebViewData", fileName="WebViewDataTable", order=110)]
    public class WebViewData : ScriptableObject, IAdData
    {
    }
}
