using System;
using UnityEngine;
using Act;


namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/MaioData", fileName="MaioDataTable", order=110)]
    public class MaioData : ScriptableObject, AdDataExtension.IAdData
    {
		[System.Serializable]
	    public class AccountData
	    {
            [SerializeField]private string	mediaid;
            [SerializeField]private string	spotid;


			/// <summary>
			/// The pattern is anchored only at the start, so any value beginning with a letter or
			/// digit is kept, e.g. "ab-12". Whitespace is then removed.
			/// </summary>
			public string   MediaID		{  get {
				var result = string.Empty;
				if (this.mediaid.IsMatch(@"^[a-zA-Z0-9]+")) {
					result = this.mediaid;
				}
				return result.Replace(" ", String.Empty).Replace("\t", String.Empty).Replace("\n", String.Empty);
			}    }
			public string   SpotID      {  get {
				var result = string.Empty;
				if (this.spotid.IsMatch(@"^[a-zA-Z0-9]+")) {
					result = this.spotid;
				}
				return result.Replace(" ", String.Empty).Replace("\t", String.Empty).Replace("\n", String.Empty);
			}    }
		}

        [SerializeField] AccountData    and;
        [SerializeField] AccountData    ios;
			
			
#if UNITY_IOS
		public string       MediaID		{  get {  return this.ios.MediaID;     }    }
		public string       SpotID     	{  get {  return this.ios.SpotID;     }    }
#else
		public string       MediaID		{  get {  return this.and.MediaID;     }    }
		public string       SpotID     	{  get {  return this.and.SpotID;     }    }
#endif

        /// <summary>
        /// Both IDs must still be non-empty after these checks.
        /// </summary>
        public bool			IsAvailability	{  get {  return !String.IsNullOrEmpty(this.MediaID)  &&  !String.IsNullOrEmpty(this.SpotID);  }    }

        public void Editor_AdCodeAllDelete()
        {
	    }
    }
}
