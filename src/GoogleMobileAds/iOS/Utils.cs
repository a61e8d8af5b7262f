/*
 * Copies an AdRequest into a native request object through Externs calls and returns the native
 * handle. Keywords, test devices and extras each get one call per entry. Birthday, gender and the
 * child-directed tag are sent only when they hold a value. The request agent is set last, just
 * before the pointer is returned.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    internal class Utils
    {
        public static IntPtr BuildAdRequest(AdRequest request)
        {
            IntPtr requestPtr = Externs.GADUCreateRequest();
            foreach (string keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(requestPtr, keyword);
            }

            foreach (string deviceId in request.TestDevices)
            {
                Externs.GADUAddTestDevice(requestPtr, deviceId);
            }

            if (request.Birthday != null)
            {
                // The birthday crosses as three integers (year, month, day), so any time of day is
                // dropped.
                DateTime time = request.Birthday.GetValueOrDefault();
                Externs.GADUSetBirthday(requestPtr, time.Year, time.Month, time.Day);
            }

            if (request.Gender != null)
            {
                // The gender enum crosses as its integer value, so the native side relies on the
                // same numbering.
                Externs.GADUSetGender(requestPtr, (int)request.Gender.GetValueOrDefault());
            }

            if (request.TagForChildDirectedTreatment != null)
            {
                Externs.GADUTagForChildDirectedTreatment(requestPtr,
                        request.TagForChildDirectedTreatment.GetValueOrDefault());
            }

            foreach (KeyValuePair<string, string> kvp in request.Extras)
            {
                Externs.GADUSetExtra(requestPtr, kvp.Key, kvp.Value);
            }

            Externs.GADUSetRequestAgent(requestPtr, "unity-3.0.3");
            return requestPtr;
        }
    }
} 
