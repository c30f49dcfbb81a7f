/*
 * Marker attribute for assemblies or classes, holding one string field that a named argument can
 * set.
 */
using UnityEngine;
using System;

namespace DrareRen.Skater {
	[AttributeUsageAttribute(AttributeTargets.Assembly | AttributeTargets.Class)]
	public class Skater_NET_Obfuscator : System.Attribute {
		public string ez;
	}
}
