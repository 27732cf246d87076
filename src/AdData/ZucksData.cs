/*
 * A ScriptableObject asset, made from the asset menu, that holds one serialized Zucks frame ID.
 * The ID is exposed only when it has just letters, digits and underscores. Availability means that
 * filtered ID is non-empty.
 */
using System;
using UnityEngine;
using Act;
using AdDataExtension;


namespace AdData
{
    [CreateAssetMenu(menuName="ScriptableObject/AssetCreate/ZucksData", fileName="ZucksDataTable", order=110)]
    public class ZucksData : ScriptableObject, IAdData
    {
		[System.Serializable]
	    public class InsteData
	    {
            [SerializeField]private string	frameid;


			/// <summary>
			/// Zucksの枠ID（英数字と_のみ）、それ以外は空
			/// </summary>
			public string   FrameID     {  get {  return this.frameid.IsMatch(@"^[0-9a-zA-Z_]+$")  ?  this.frameid  :  String.Empty;  }    }

            public bool     IsAvailability      {  get {  return !String.IsNullOrEmpty(this.FrameID);  }    }
        }

        [SerializeField]	private InsteData	inste;


        public InsteData	Inste   	        { get { return this.inste; } }
    }
}
