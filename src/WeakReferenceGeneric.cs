using System;

public class WeakReferenceGeneric<T> : WeakReference
{
	public new virtual T Target
	{
		set
		{
		}
	}
}
