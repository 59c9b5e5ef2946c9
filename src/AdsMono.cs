using UnityEngine;
using System;

/// <summary>
/// Base for ad providers. The defaults do nothing and report that no ad is playable.
/// </summary>
public class AdsMono :MonoBehaviour  {
	///<summary>
	///View start
	///</summary>
	public virtual void Initialise()
	{

	}
	/// <summary>
	/// Can the play ad.
	/// </summary>
	/// <returns><c>true</c>, if play ad was caned, <c>false</c> otherwise.</returns>
	public virtual  bool CanPlayAd()
	{
		return false;
	}


	public virtual  void PlayAd(Action<int> callBack)
	{

	}

	public virtual  void AdsLog()
	{

	}
}
