/*
 * A ScriptableObject asset that groups one network's ad units. It holds four reorderable banner
 * lists keyed by slot and four interstitial-style entries, each with a read-only property.
 */
using UnityEngine;
using Malee;
using AdDataExtension;


namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/NendData", fileName="NendDataTable", order=110)]
    public class NendData : ScriptableObject, IAdData
    {
        /// <summary>
        /// AdMasterData overwrites this asset from JSON that JsonUtility matches by field name.
        /// Renaming a field drops that key's value on the next download.
        /// </summary>
        [SerializeField, Reorderable]	NendBannerDataList      topbanners;
        [SerializeField, Reorderable]	NendBannerDataList      bottombanners;
        [SerializeField, Reorderable]	NendBannerDataList      up_bottombanners;
        [SerializeField, Reorderable]	NendBannerDataList      rectangles;
        [SerializeField]		NendInsteData     		inste;
        [SerializeField]		NendInsteData     		fullboard;
        [SerializeField]		NendInsteData     		instemovie;
        [SerializeField]		NendInsteData     		movie;


        public NendBannerDataList	TopBanners		    { get { return this.topbanners; } }
        public NendBannerDataList	BottomBanners		{ get { return this.bottombanners; } }
        public NendBannerDataList	UpBottomBanners		{ get { return this.up_bottombanners; } }
        public NendBannerDataList	Rectangles  		{ get { return this.rectangles; } }
        public NendInsteData		Inste   	        { get { return this.inste; } }
        public NendInsteData		FullBoard   	    { get { return this.fullboard; } }
        public NendInsteData		InsteMovie   	    { get { return this.instemovie; } }
        public NendInsteData		Movie   	        { get { return this.movie; } }


        public void Editor_AdCodeAllDelete()
	    {
	    }
    }
}
