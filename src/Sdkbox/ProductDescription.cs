/*
 * Serializable product record holding a name, an id and a consumable flag.
 */
using UnityEngine;
using System;

namespace Sdkbox
{
[Serializable]
public struct ProductDescription
{
	public string name;
	public string id;
	public bool consumable;
};

}
