// Stand-in for the Google Mobile Ads plug-in: its request type, and its native iOS calls, which
// here keep what each call gives them behind the handle that GADUCreateRequest returns.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum Gender { Unknown = 0, Male = 1, Female = 2 }

    public class AdRequest
    {
        public List<string> Keywords { get; set; } = new List<string>();
        public List<string> TestDevices { get; set; } = new List<string>();
        public DateTime? Birthday { get; set; }
        public Gender? Gender { get; set; }
        public bool? TagForChildDirectedTreatment { get; set; }
        public Dictionary<string, string> Extras { get; set; } = new Dictionary<string, string>();
    }
}

namespace GoogleMobileAds.iOS
{
    internal class NativeRequest
    {
        public readonly List<string> keywords = new List<string>(), testDevices = new List<string>();
        public readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        public int[] birthday;
        public int? gender;
        public bool? childDirected;
        public string requestAgent;
    }

    internal class Externs
    {
        internal static readonly Dictionary<IntPtr, NativeRequest> requests = new Dictionary<IntPtr, NativeRequest>();

        public static IntPtr GADUCreateRequest()
        {
            var handle = new IntPtr(requests.Count + 1);
            requests[handle] = new NativeRequest();
            return handle;
        }
        public static void GADUAddKeyword(IntPtr request, string keyword) { requests[request].keywords.Add(keyword); }
        public static void GADUAddTestDevice(IntPtr request, string deviceId) { requests[request].testDevices.Add(deviceId); }
        public static void GADUSetBirthday(IntPtr request, int year, int month, int day) { requests[request].birthday = new[] { year, month, day }; }
        public static void GADUSetGender(IntPtr request, int genderCode) { requests[request].gender = genderCode; }
        public static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment) { requests[request].childDirected = childDirectedTreatment; }
        public static void GADUSetExtra(IntPtr request, string key, string value) { requests[request].extras[key] = value; }
        public static void GADUSetRequestAgent(IntPtr request, string requestAgent) { requests[request].requestAgent = requestAgent; }
    }
}
