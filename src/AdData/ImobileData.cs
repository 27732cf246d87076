using System;
using UnityEngine;
using Act;
using Malee;


namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/ImobileData", fileName="ImobileDataTable", order=110)]
    public class ImobileData : ScriptableObject, AdDataExtension.IAdData
    {
		[System.Serializable]
	    public class IDData
	    {
            [SerializeField][HideInInspector]private bool	isfoldout;
            [SerializeField]private string	and;
            [SerializeField]private string	ios;


			/// <summary>
			/// Accepts digits only, checked before whitespace is stripped, e.g. "12345" is kept and
			/// "12a45" gives empty.
			/// </summary>
			public string   ID      {  get {
#if UNITY_IOS
                string id = this.ios;
#else
                string id = this.and;
#endif
                if (!id.IsMatch(@"^\d+$")) {
                    return string.Empty;
                }
                return id.Replace(" ", String.Empty).Replace("\t", String.Empty).Replace("\n", String.Empty);
            }    }

            public bool     IsAvailability      {  get {  return !String.IsNullOrEmpty(this.ID);  }    }
        }

		[System.Serializable]
	    public class BannerData
	    {
            [SerializeField]private string      calltag;
            [SerializeField]private IDData      spot;
            [SerializeField]private AdDataExtension.BannerPoint point;
            [SerializeField]private AdDataExtension.BannerSize  size;
            [SerializeField]private AdDataExtension.SwitchType  testmode;


            public string		CallTag		        { get { return this.calltag; } }
            public string		SpotID		        { get { return this.spot.ID; } }
            /// <summary>
            /// MIDDLE_CENTER maps to MIDDLE, and both BOTTOM_CENTER and BOTTOM_CENTER_HALF map to
            /// BOTTOM. Anything else stays TOP.
            /// </summary>
            public IMobileSdkAdsUnityPlugin.AdValignPosition	Point				{
                get {
                    var result = IMobileSdkAdsUnityPlugin.AdValignPosition.TOP;
                    if (this.point == AdDataExtension.BannerPoint.MIDDLE_CENTER) {
                        result = IMobileSdkAdsUnityPlugin.AdValignPosition.MIDDLE;
                    } else if (this.point == AdDataExtension.BannerPoint.BOTTOM_CENTER || this.point == AdDataExtension.BannerPoint.BOTTOM_CENTER_HALF) {
                        result = IMobileSdkAdsUnityPlugin.AdValignPosition.BOTTOM;
                    }
                    return result;
                }
            }

            /// <summary>
            /// Only SIZE_300x250 selects MEDIUM_RECTANGLE; all other sizes use BANNER.
            /// </summary>
            public IMobileSdkAdsUnityPlugin.AdType		AdType	{  get {
                var result = IMobileSdkAdsUnityPlugin.AdType.BANNER;
                if (this.size == AdDataExtension.BannerSize.SIZE_300x250) {
                    result = IMobileSdkAdsUnityPlugin.AdType.MEDIUM_RECTANGLE;
                }
                return result;
            }    }

            /// <summary>
            /// Test mode is kept per spot, and only ON counts.
            /// </summary>
            public bool IsTestMode	{  get {  return this.testmode == AdDataExtension.SwitchType.ON;  }	}

            public bool	IsAvailability	{  get {  return this.spot.IsAvailability;  }    }
        }

		[System.Serializable]
	    public class BannerList : ReorderableArray<BannerData>
	    {
	    }

		[System.Serializable]
	    public class InsteData
	    {
            [SerializeField][HideInInspector] private bool	isfoldout;
            [SerializeField] private IDData		spot;
            [SerializeField] private AdDataExtension.SwitchType	testmode;


			/// <summary>
			/// Empty when the spot fails the digits-only check.
			/// </summary>
			public string   SpotID		{  get {  return this.spot.ID;    }   }

            public bool IsTestMode		{  get {  return this.testmode == AdDataExtension.SwitchType.ON;     }    }
            public bool IsAvailability	{  get {  return this.spot.IsAvailability;    }    }
        }

        [SerializeField]	private string      publisherid;
        [SerializeField]	private IDData      media;

        [SerializeField, Reorderable] BannerList	topbanners;
        [SerializeField, Reorderable] BannerList	bottombanners;
        [SerializeField, Reorderable] BannerList	up_bottombanners;
        [SerializeField, Reorderable] BannerList	rectangles;
        [SerializeField]              InsteData     inste;
        [SerializeField]              InsteData     textpopup;
        [SerializeField]              InsteData     fullscreen;

			
		/// <summary>
		/// Uses the same digits-only rule as IDData.ID. An invalid publisher ID yields empty, which
		/// also makes IsAvailability false.
		/// </summary>
		public string       PublisherID		{  get {  return (this.publisherid.IsMatch(@"^\d+$"))  ?  (this.publisherid.Replace(" ", String.Empty).Replace("\t", String.Empty).Replace("\n", String.Empty))  :  string.Empty;  }     }
		public string       MediaID     	{  get {  return this.media.ID;     }    }

        /// <summary>
        /// Both the publisher ID and the media ID must pass the digits-only check.
        /// </summary>
        public bool			IsAvailability	{  get {  return (!String.IsNullOrEmpty(this.PublisherID)  &&  this.media.IsAvailability);  }    }

        public BannerList	TopBanners		    { get { return this.topbanners; } }
        public BannerList	BottomBanners		{ get { return this.bottombanners; } }
        public BannerList	UpBottomBanners		{ get { return this.up_bottombanners; } }
        public BannerList	Rectangles  		{ get { return this.rectangles; } }
        public InsteData	Inste   	        { get { return this.inste; } }
        public InsteData	Text   	            { get { return this.textpopup; } }
        public InsteData	FullScreen   	    { get { return this.fullscreen; } }


        public void Editor_AdCodeAllDelete()
        {
	    }
    }
}
