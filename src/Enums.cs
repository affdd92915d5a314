/// <summary>
/// Declares enums that name the options and outcomes of Android-side features: camera capture,
/// plus-button styling, dialog answers, activity results and license checks.
/// </summary>
public enum AN_CameraCaptureType
{
    Thumbnail = 0,
    FullSizePhoto = 1
}


public enum AN_PlusBtnAnnotation
{
    ANNOTATION_NONE,
    ANNOTATION_BUBBLE,
    ANNOTATION_INLINE
}

public enum AN_PlusBtnSize
{
    SIZE_SMALL,
    SIZE_MEDIUM,
    SIZE_TALL,
    SIZE_STANDARD
}



public enum AndroidDialogResult
{
    YES,
    NO,
    RATED,
    REMIND,
    DECLINED,
    CLOSED
}

public enum AdroidActivityResultCodes
{
    /// <summary>
    /// Values are set explicitly to match Android's Activity result codes, where success is -1 and
    /// cancel is 0.
    /// </summary>
    RESULT_OK   = -1,
    RESULT_CANCELED  = 0,
    RESULT_FIRST_USER = 1
}

public enum AN_LicenseRequestResult {
    RESULT_LICENSED,
    RESULT_RETRY,
    RESULT_NOT_LICENSED,
    ERROR_CHECK_IN_PROGRESS,
    ERROR_INVALID_PACKAGE_NAME,
    ERROR_INVALID_PUBLIC_KEY,
    ERROR_MISSING_PERMISSION,
    ERROR_NON_MATCHING_UID,
    ERROR_NOT_MARKET_MANAGED,
    ERROR_UNKNOWN
}
