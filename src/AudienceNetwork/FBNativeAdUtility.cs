/*
 * Declares a callback that reports native ad validation as a single success flag.
 */
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBNativeAdHandlerValidationCallback (bool success) ;
}
