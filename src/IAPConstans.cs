using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Receipt-check paths, check result flags and product ids.
/// </summary>
public static class IAPConstans {
    /// <summary>
    /// Relative paths with no leading slash.
    /// </summary>
    public const string CheckURL_And = "bill/verification_a.php";
    public const string CheckURL_iOS = "bill/verification_i.php";
    /// <summary>
    /// Flag values must match the check's returned strings exactly, spelling included.
    /// </summary>
    public const string Flug_Success = "success";
    public const string Flug_Faild = "faild";
    public const string Flug_ReceiptFaild = "receipt_error";
    public const string ItemID_0001 = "remove_ads";

}
