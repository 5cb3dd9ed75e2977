// Stand-in for the engine's RequireComponent.
using System;
namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute {
	public Type type;

	public RequireComponent (Type type) { this.type = type; }
}
