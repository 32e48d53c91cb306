using System;

namespace Facebook.Unity {
/// <summary>
///  Delegate for the Init method.
/// </summary>
public delegate void InitDelegate();

/// <summary>
/// Receives whether Unity is shown.
/// </summary>
public delegate void HideUnityDelegate(bool isUnityShown);

/// <summary>
/// Limited to IResult types, so every callback can read Error and Cancelled.
/// </summary>
public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
