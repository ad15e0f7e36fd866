// A small helper for the scene builders: makes children (labels and sprites among them) and fills the fields a
// prefab would hold.
using System;
using System.Reflection;
using UnityEngine;

public static class Build
{
	// A child object under parent (a root when parent is null), with the given components.
	public static GameObject Child( GameObject parent, string name, params Type[] components )
	{
		GameObject go = new GameObject( name );
		if( parent != null )
		{
			go.transform.parent = parent.transform;
		}
		foreach( Type type in components )
		{
			go.AddComponent( type );
		}
		return go;
	}

	// Sets a serialized field (public or private, declared on the type or a base type), as the inspector does.
	public static void Set( object target, string field, object value )
	{
		for( Type type = target.GetType(); type != null; type = type.BaseType )
		{
			FieldInfo info = type.GetField( field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			if( info != null )
			{
				info.SetValue( target, value );
				return;
			}
		}
		throw new ArgumentException( target.GetType().Name + " has no field " + field );
	}

	public static UILabel Label( GameObject parent, string name, string text )
	{
		UILabel label = Child( parent, name, typeof( UILabel ) ).GetComponent<UILabel>();
		label.text = text;
		return label;
	}

	public static UISprite Sprite( GameObject parent, string name, string spriteName )
	{
		UISprite sprite = Child( parent, name, typeof( UISprite ) ).GetComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}
}
