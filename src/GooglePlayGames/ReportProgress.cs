/*
 * Callback type that reports progress for an ID and takes a bool result callback.
 */
using System;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace GooglePlayGames {
    internal delegate void ReportProgress(
        string id, double progress, Action<bool> callback);
}
