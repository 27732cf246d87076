using UnityEngine;
using Malee;
using GA = GoogleMobileAds.Api;
using AdDataExtension;


namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/GoogleAdsTestDeviceData", fileName="GoogleAdsTestDeviceDataTable", order=110)]
    public class GoogleAdsTestDeviceData : ScriptableObject
    {
		[System.Serializable]
	    public class TestDeviceList : ReorderableArray<TestDeviceData>
	    {
	    }

        [System.Serializable]
	    public class TestDeviceData
	    {
		    [SerializeField]	private	SwitchType	testmode;
            [SerializeField]    private string		deviceid;
            [SerializeField]    private string		memo;
                
                
		    /// <summary>
		    /// memo always starts with the same default text and takes no part in test mode.
		    /// </summary>
		    public TestDeviceData(SwitchType mode, string id)
		    {
                this.testmode = mode;
                this.deviceid = id;
                this.memo = "メモ";
            }

            public static TestDeviceData	None	{  get {  return new TestDeviceData(SwitchType.OFF, string.Empty);  }    }

            /// <summary>
            /// A device counts only when switched ON and its ID is non-empty, so None is never in
            /// test mode.
            /// </summary>
            public bool						IsTestMode	{
                get {
                    return this.testmode == SwitchType.ON && !string.IsNullOrEmpty(this.deviceid);
                }
            }

            public string					DeviceID	{  get {  return this.deviceid;  }    }

        }

        [SerializeField, Reorderable] TestDeviceList	and;
        [SerializeField, Reorderable] TestDeviceList	ios;
            
            
        /// <summary>
        /// Reads the device's list (ios on iOS, and otherwise), the same list Count measures, so
        /// valid indexes run from 0 to Count - 1.
        /// </summary>
        public TestDeviceData	this[int index]	{
		    get {
#if UNITY_IOS
                return this.ios[index];
#else
                return this.and[index];
#endif
            }
        }

#if UNITY_IOS
		public int Count  {	     get {  return this.ios.Count;     }	}
#else
		public int Count  {	     get {  return this.and.Count;     }	}
#endif
	}
}
