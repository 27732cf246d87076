/*
 * A ScriptableObject asset that holds four reorderable string lists, one per banner slot: top,
 * bottom, up-bottom and rectangle. The getters return the lists themselves, so edits made through
 * them change the asset.
 */
using UnityEngine;
using Malee;
using GoogleMobileAds.Api;

namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/BannerTagData", fileName="BannerTagDataTable", order=110)]
	public class BannerTagData : ScriptableObject
	{
        [SerializeField, Reorderable]StringList	tops;
        [SerializeField, Reorderable]StringList	bottoms;
        [SerializeField, Reorderable]StringList	upbottoms;
        [SerializeField, Reorderable]StringList	rectans;

        public StringList	Tops     	    {  get {  return this.tops;     }    }
        public StringList	Bottoms     	{  get {  return this.bottoms;     }    }
        public StringList	UpBottoms       {  get {  return this.upbottoms;     }    }
        public StringList	Rectans      	{  get {  return this.rectans;     }    }
    }
}
