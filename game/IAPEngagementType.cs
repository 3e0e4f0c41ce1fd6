using UnityEngine;

//This enum specifies the different types of In-App Purchase Engagement
public enum IAPEngagementType
{
	/// <summary>
	/// NONE is 0, the default for an unset field of this type.
	/// </summary>
	NONE,					// No In-App Purchase Engagement button added by the user
	OVERLAY,				// In-App Purchase Engagement button for the overlay ad
	END_CARD,				// In-App Purchase Engagement button for the end card
	AUTOMATIC				// Automatic In-App Purchase Engagement configured by Unity
}
