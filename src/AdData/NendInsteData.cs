using System;
using UnityEngine;
using Act;
using Malee;
using AdDataExtension;


namespace AdData
{
	/// <summary>
	/// nendの広告枠（APIキーとスポットID）
	/// </summary>
	[System.Serializable]
	public class NendInsteData
	{
		[SerializeField] private string		apikey;
		[SerializeField] private string		spotid;
		[SerializeField] private SwitchType	testmode;


		/// <summary>
		/// Letters and digits only, as the other networks' IDs are checked; otherwise empty.
		/// </summary>
		public string	ApiKey		{  get {  return this.apikey.IsMatch(@"^[0-9a-zA-Z]+$")  ?  this.apikey  :  String.Empty;  }    }
		public string	SpotID		{  get {  return this.spotid.IsMatch(@"^\d+$")  ?  this.spotid  :  String.Empty;  }    }

		public bool		IsTestMode		{  get {  return this.testmode == SwitchType.ON;  }    }
		public bool		IsAvailability	{  get {  return !String.IsNullOrEmpty(this.ApiKey)  &&  !String.IsNullOrEmpty(this.SpotID);  }    }
	}

	/// <summary>
	/// nendのバナー枠（枠ごとにAPIキーとスポットID）
	/// </summary>
	[System.Serializable]
	public class NendBannerDataList : ReorderableArray<NendInsteData>
	{
	}
}
