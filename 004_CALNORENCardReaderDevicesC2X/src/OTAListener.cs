/*
 * Turns the Android OTA controller's callbacks into results that .NET code can await. The
 * constructor registers this listener with the controller singleton. Before each OTA request, a
 * caller stores a TaskCompletionSource with SetTcs. The callback that matches the request
 * completes it with either a tuple of the converted result and message, or an OTATargets object.
 * Progress values are passed on to an optional delegate as floats.
 */
using Android.Content;
using Com.Lorbetix.Bbdevice.Ota;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CALNOREN.Card.Reader.Devices.C2X;

public class OTAListener : Java.Lang.Object, BBDeviceOTAController.IBBDeviceOTAControllerListener
{
    /// <summary>
    /// Every result callback shares this source. TrySetResult lets only the first result through,
    /// so each request needs a fresh source. While it is null, results are dropped.
    /// </summary>
    private TaskCompletionSource<object>? _tcs;

    internal BBDeviceOTAController Controller { get; }

    public Action<float>? OnOTAProgress { get; set; }
    /// <summary>
    /// Copied into every OTATargets that the version callbacks build, so it should be set before
    /// target versions are requested.
    /// </summary>
    internal IDevice? CurrentDevice { get; set; }

    public OTAListener(Context context)
    {
        // Passing this listener to GetInstance makes the controller deliver its callbacks to the
        // methods below.
        Controller = BBDeviceOTAController.GetInstance(context, this);
    }

    /// <summary>
    /// NOTE: This will set a task completion source if passed in. Must be set before each read call to capture the result.
    /// </summary>
    /// <param name="tcs">Task Completion source to set the result to</param>
    public void SetTcs(TaskCompletionSource<object>? tcs) => _tcs = tcs;

    public void OnReturnLocalConfigUpdateResult(BBDeviceOTAController.OTAResult p0, string p1)
    {
    }

    public void OnReturnLocalFirmwareUpdateResult(BBDeviceOTAController.OTAResult p0, string p1)
    {
    }

    public void OnReturnOTADebugLog(Java.Util.Hashtable p0)
    {
    }

    public void OnReturnOTAProgress(double p0)
    {
        // Narrows the controller's double progress value to float for subscribers.
        OnOTAProgress?.Invoke((float)p0);
    }

    public void OnReturnRemoteConfigUpdateResult(BBDeviceOTAController.OTAResult p0, string p1)
    {
        // The remote config, firmware and key-injection callbacks all complete the source with
        // this same Tuple<OTAResult, string?>, so the awaiting caller must cast the object back to
        // that type.
        var result = new Tuple<OTAResult, string?>(ConvertEnum<OTAResult>(p0), p1);
        _tcs?.TrySetResult(result);
    }

    public void OnReturnRemoteFirmwareUpdateResult(BBDeviceOTAController.OTAResult p0, string p1)
    {
        var result = new Tuple<OTAResult, string?>(ConvertEnum<OTAResult>(p0), p1);
        _tcs?.TrySetResult(result);
    }

    public void OnReturnRemoteKeyInjectionResult(BBDeviceOTAController.OTAResult p0, string p1)
    {
        var result = new Tuple<OTAResult, string?>(ConvertEnum<OTAResult>(p0), p1);
        _tcs?.TrySetResult(result);
    }

    public void OnReturnSetTargetVersionResult(BBDeviceOTAController.OTAResult p0, string p1)
    {
    }

    public void OnReturnTargetVersionListResult(BBDeviceOTAController.OTAResult p0, IList<Java.Util.Hashtable>? p1, string p2)
    {
        var result = new OTATargets(CurrentDevice)
        {
            OTAResult = OTAResult.Unknown
        };

        result.OTAResult = ConvertEnum<OTAResult>(p0);
        // When the result is not Success, the caller receives an OTATargets with only OTAResult
        // set and no version fields.
        if (result.OTAResult != OTAResult.Success)
        {
            _tcs?.TrySetResult(result);
            return;
        }

        var flatDictionary = new Dictionary<string, string>();

        // On success p1 is taken to be non-null. All tables are merged into one dictionary, and a
        // later table overwrites an earlier one's value for the same key.
        foreach (var hashTable in p1!)
        {
            foreach (var (key, value) in HashToDictionary(hashTable))
            {
                flatDictionary[key] = value;
            }
        }

        // All three keys must be present. Otherwise the indexer throws inside the callback and the
        // source is never completed.
        result.TargetConfigVersion = flatDictionary["deviceSettingVersion"];
        result.TargetFirmwareVersion = flatDictionary["firmwareVersion"];
        result.TargetKeyProfile = flatDictionary["keyProfileName"];

        _tcs?.TrySetResult(result);
    }

    public void OnReturnTargetVersionResult(BBDeviceOTAController.OTAResult p0, Java.Util.Hashtable p1)
    {
        var result = new OTATargets(CurrentDevice)
        {
            OTAResult = OTAResult.Unknown
        };

        result.OTAResult = ConvertEnum<OTAResult>(p0);
        if (result.OTAResult != OTAResult.Success)
        {
            _tcs?.TrySetResult(result);
            return;
        }

        // A single table goes through the same key lookups as the list variant above.
        var flatDictionary = HashToDictionary(p1);
        result.TargetConfigVersion = flatDictionary["deviceSettingVersion"];
        result.TargetFirmwareVersion = flatDictionary["firmwareVersion"];
        result.TargetKeyProfile = flatDictionary["keyProfileName"];

        _tcs?.TrySetResult(result);
    }

    private static IDictionary<string, string> HashToDictionary(Java.Util.IMap? table)
    {
        var flatDictionary = new Dictionary<string, string>();
        if (table == null) return flatDictionary;

        // Java keys and values are converted with ToString. Two distinct keys with the same string
        // form would make ToDictionary throw.
        flatDictionary = table
            .KeySet()!
            .Cast<object>()
            .Select(key => key.ToString())
            .ToDictionary(value => value!, value => table.Get(value)?.ToString()!);
        return flatDictionary;
    }

    /// <summary>
    /// Logic to convert a .NET Maui Android Extension Enum in to a regular C# Enum.
    /// </summary>
    /// <param name="enum">.NET Maui Enum</param>
    /// <typeparam name="T">Returning Object</typeparam>
    /// <returns>A converted .NET Maui INTO a C# Enum</returns>
    private static T ConvertEnum<T>(IJavaPeerable @enum)
        where T : struct, Enum =>
        Enum.TryParse<T>($"{@enum}".Replace("_", "").ToLower(), true, out var parsedStatus) ? parsedStatus : default;
}
