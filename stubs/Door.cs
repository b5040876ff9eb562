// Stand-in for the Door library of the development tool: late binding to any .NET object by
// reflection, done for real.
using System;
using System.ComponentModel;

namespace Door
{
	public class Object : IDisposable
	{
		private object target;

		public Object(bool option)
		{
		}

		public void CreateNew(string typeName)
		{
			target = Activator.CreateInstance(Type.GetType(typeName, true));
		}

		public void SetProperty(string name, string text)
		{
			var property = target.GetType().GetProperty(name);
			property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(text), null);
		}

		public object GetProperty(string name)
		{
			return target.GetType().GetProperty(name).GetValue(target, null);
		}

		public object RunMethod(string name)
		{
			return target.GetType().GetMethod(name, Type.EmptyTypes).Invoke(target, null);
		}

		public void Dispose()
		{
			var disposable = target as IDisposable;
			if (disposable != null) disposable.Dispose();
		}
	}
}
