/*
 * Declares an untyped importer delegate, a member metadata record and an IJsonWrapper factory
 * delegate.
 */
using System;
using System.Reflection;
using LitJson;

namespace LitJson
{
	internal delegate object ImporterFunc (object input);
	
	struct PropertyMetadata {
			public MemberInfo Info;
			public bool       IsField;
			public Type       Type;
	}
	public delegate IJsonWrapper WrapperFactory ();
}
