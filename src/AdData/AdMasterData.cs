/*
 * Holds the ad data assets and refreshes eight of them from downloaded JSON when the version
 * ActData reports is higher than the one stored in PlayerPrefs. IDataDeserialize is a coroutine
 * that walks aspnames in order. For each name it requests a JSON file and passes the text to
 * JsonUtility.FromJsonOverwrite on the asset that GetData picks, so each asset is changed in
 * place. A failure is logged and the loop moves on to the next name.
 */
using UnityEngine;
using System.Collections;
using Act;
using Act.Game.Extensions;
using Malee;
using UA = UnityEngine.Advertisements;
using AdDataExtension;
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;
using AdExtension;


namespace AdData
{
	[CreateAssetMenu(menuName="ScriptableObject/AssetCreate/AdMasterData", fileName="AdMasterDataTable", order=110)]
    [ExecuteInEditMode]
	public class AdMasterData : ScriptableObject
	{
		public BannerTagData btdata;
        public NendData nenddata;
        public ImobileData imobiledata;
        public ZucksData zucksdata;
        public WebViewData webviewdata;
        public GoogleAdsTestDeviceData googletestdevicedata;
        public GoogleAdsData admobdata;
        public GoogleAdsData fluctdata;
        public GoogleAdsData imobileadxdata;
        public MaioData maiodata;
        public VungleData vungledata;
        public FiveData fivedata;
        public CrewData crewdate;

        /// <summary>
        /// Not serialized, so the constructor's list is the only source of names.
        /// </summary>
        [NonSerialized]
        List<string> aspnames;

        /// <summary>
        /// Sets the download order and the names GetData knows. btdata, googletestdevicedata,
        /// vungledata, fivedata and crewdate have no entry, so they are never refreshed.
        /// </summary>
        public AdMasterData()
        {
            this.aspnames = new List<string> {
                "nend",
                "imobile",
                "zucks",
                "webview",
                "admob",
                "fluct",
                "imobileadx",
                "maio"
            };
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other name, null included, returns nenddata
        /// because that is the starting value, e.g. "Nend" gives the same asset as "nend".
        /// </summary>
        public ScriptableObject GetData(string aspname)
        {
            ScriptableObject adata = this.nenddata;
            if (aspname == "nend") {
                adata = this.nenddata;
            } else if (aspname == "imobile") {
                adata = this.imobiledata;
            } else if (aspname == "zucks") {
                adata = this.zucksdata;
            } else if (aspname == "webview") {
                adata = this.webviewdata;
            } else if (aspname == "admob") {
                adata = this.admobdata;
            } else if (aspname == "fluct") {
                adata = this.fluctdata;
            } else if (aspname == "imobileadx") {
                adata = this.imobileadxdata;
            } else if (aspname == "maio") {
                adata = this.maiodata;
            }
            return adata;
        }

        public IEnumerator IDataDeserialize()
        {
            // Stops when the ActData version is not newer, e.g. 3 against a stored 3. Both default
            // to 0, so with neither set nothing is downloaded.
            if (ActData.GetInt("adcode_version", 0) <= PlayerPrefs.GetInt("adcode_version", 0)) {
                yield break;
            }

            // The version is stored before any download runs, so a later call with the same
            // version exits at the check above whatever happens below.
            PlayerPrefs.SetInt("adcode_version", ActData.GetInt("adcode_version"));

            for (int i = 0; i < this.aspnames.Count; ++i) {
                string url = AdExtensions.StringBuild("https://adconfig.example/", "snowvillage", "/json/", this.aspnames[i], ".json");
                using (UnityEngine.Networking.UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.Get(url)) {
                    request.redirectLimit = 10;
                    request.SetRequestHeader("Content-Type", "application/json");
                    request.SetRequestHeader("Accepted", "application/json");
                    // A yield can't sit inside a try that has a catch, so the wait happens here
                    // and the checks follow.
                    yield return request.Send();
                    try {
                        // On isError the URL, code and message are logged, and that asset is left
                        // as it was.
                        if (request.isError) {
                            string str = AdExtensions.StringBuild(url, "\n", request.responseCode, " :", request.error);
                            Debug.LogWarning(str);
                        } else {
                            var json = request.downloadHandler.text;
                            try {
                                // An empty body leaves the asset untouched. FromJsonOverwrite
                                // changes only the fields named in the JSON.
                                if (!String.IsNullOrEmpty(json)) {
                                    JsonUtility.FromJsonOverwrite(json, this.GetData(this.aspnames[i]));
                                }
                            } catch (Exception e) {
                                string str = AdExtensions.StringBuild(url, "\n", e.Message);
                                AdDebug.LogWarning(str);
                            }
                        }
                    } catch (Exception e) {
                        AdDebug.LogWarning(e.Message);
                    }
                }
                // Waits one frame before the next name.
                yield return null;
            }
        }
    }
}
