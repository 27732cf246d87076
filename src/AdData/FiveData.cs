using UnityEngine;
using AdDataExtension;


namespace AdData
{
	/// <summary>
	/// The game reads nothing from this network's asset yet; AdMasterData only holds it.
	/// </summary>
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/FiveData", fileName="FiveDataTable", order=110)]
    public class FiveData : ScriptableObject, IAdData
    {
    }
}
