using System;
using UnityEngine;
using Act;
using GA = GoogleMobileAds.Api;
using Malee;
using System.Collections.Generic;
using AdDataExtension;


namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/GoogleAdsData", fileName="GoogleAdsDataTable", order=110)]
    public class GoogleAdsData : ScriptableObject, IAdData
    {
		[System.Serializable]
	    public class IDData
	    {
            [SerializeField]private string	and;
            [SerializeField]private string	ios;


			/// <summary>
			/// Returns the ID only if it matches one of asprules, tried in order until the first
			/// hit; otherwise empty. Whitespace is stripped after the check, e.g. "ca-app-pub-1/2"
			/// comes back unchanged.
			/// </summary>
			public string   ID      {  get {
#if UNITY_IOS
                string id = this.ios;
#else
                string id = this.and;
#endif
                bool isMatch = false;
                for (int i = 0, n = asprules.Count; i < n; ++i) {
                    isMatch = id.IsMatch(asprules[i]);
                    if (isMatch) {
                        break;
                    }
                }
                if (!isMatch) {
                    id = String.Empty;
                }
                return id.Replace(" ", String.Empty).Replace("\t", String.Empty).Replace("\n", String.Empty);
            }    }

            public bool     IsAvailability      {  get {  return !String.IsNullOrEmpty(this.ID);  }    }
        }

		[System.Serializable]
	    public class BannerData
	    {
            [SerializeField]private string      calltag;
            [SerializeField]private IDData      unitid;
            [SerializeField]private BannerPoint	point;
            [SerializeField]private BannerSize	size;


			public string           CallTag     {  get {  return this.calltag;     }    }
			public string           UnitID      {  get {  return this.unitid.ID;    }    }
            /// <summary>
            /// Only BOTTOM_CENTER and MIDDLE_CENTER change the position. Every other point,
            /// BOTTOM_CENTER_HALF included, shows at Top.
            /// </summary>
            public GA.AdPosition    Point       {  get {
                var result = GA.AdPosition.Top;
                if (this.point == BannerPoint.BOTTOM_CENTER) {
                    result = GA.AdPosition.Bottom;
                } else if (this.point == BannerPoint.MIDDLE_CENTER) {
                    result = GA.AdPosition.Center;
                }
                return result;
            }    }

            /// <summary>
            /// SIZE_300x250 gives MediumRectangle; every other size falls back to Banner.
            /// </summary>
            public GA.AdSize		Size        {  get {
                var result = GA.AdSize.Banner;
                if (this.size == BannerSize.SIZE_300x250) {
                    result = GA.AdSize.MediumRectangle;
                }
                return result;
            }    }

            public bool     IsAvailability	{  get {  return this.unitid.IsAvailability;  }    }
        }

		[System.Serializable]
	    public class BannerList : ReorderableArray<BannerData>
	    {
	    }

		[System.Serializable]
	    public class InsteData
	    {
            [SerializeField][HideInInspector]private bool	isfoldout;
            [SerializeField]private IDData      unitid;


			public string   UnitID      {  get {  return this.unitid.ID;    }    }

            public bool     IsAvailability	{  get {  return this.unitid.IsAvailability; }    }
        }

        [SerializeField, Reorderable] protected BannerList	topbanners;
        [SerializeField, Reorderable] protected BannerList	bottombanners;
        [SerializeField, Reorderable] protected BannerList	up_bottombanners;
        [SerializeField, Reorderable] protected BannerList	rectangles;
        [SerializeField]              protected InsteData     inste;


        public BannerList	TopBanners		    { get { return this.topbanners; } }
        public BannerList	BottomBanners		{ get { return this.bottombanners; } }
        public BannerList	UpBottomBanners		{ get { return this.up_bottombanners; } }
        public BannerList	Rectangles  		{ get { return this.rectangles; } }
        public InsteData	Inste   	        { get { return this.inste; } }


        /// <summary>
        /// Shared by every IDData in every GoogleAdsData asset. A rule added here accepts that
        /// format for all of them.
        /// </summary>
        public static List<string> asprules = new List<string>() {
	        @"ca-app-pub-\d+/\d+",
	        @"/\d+/[a-z]_[a-z]+.[a-z]+_\d+x\d+_[a-zA-Z0-9]+_\d+",
	        @"/\d+/\d+",
	    };


        public void Editor_AdCodeAllDelete()
	    {
	    }
    }
}
