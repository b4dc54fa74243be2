/*
 * A typed subclass of WeakReference whose new Target property declares only a setter and hides the
 * base property.
 */
using System;

public class WeakReferenceGeneric<T> : WeakReference
{
	public WeakReferenceGeneric(T target) : base(target)
	{
	}

	public new virtual T Target
	{
		set
		{
		}
	}
}
