/*
 * Optional-value type. A non-null value converts implicitly into a present Maybe, while null or
 * default gives Nothing. Do, Map, Bind and Match call their functions only when a value is
 * present.
 */
using System;
using Mars.Common.Tools;

namespace Mars.Common.Tools
{
	public struct Maybe<T>
	{
		public static readonly Maybe<T> Nothing = new Maybe<T>();

		private readonly T value;
		private readonly bool hasValue;

		private Maybe(T value)
		{
			this.value = value;
			// A null reference becomes Nothing; for value types every value, including 0, counts
			// as present.
			hasValue = value != null;
		}

		public static implicit operator Maybe<T>(T value)
		{
			return new Maybe<T>(value);
		}

		public void Do(Action<T> action)
		{
			if (hasValue)
				action(value);
		}

		public Maybe<TResult> Map<TResult>(Func<T, TResult> map)
		{
			// The map result converts implicitly, so a null result also becomes Nothing.
			return hasValue ? map(value) : Maybe<TResult>.Nothing;
		}

		public Maybe<TResult> Bind<TResult>(Func<T, Maybe<TResult>> bind)
		{
			return hasValue ? bind(value) : Maybe<TResult>.Nothing;
		}

		public TResult Match<TResult>(Func<T, TResult> some, Func<TResult> nothing)
		{
			return hasValue ? some(value) : nothing();
		}
	}
}

namespace Mars
{
	public static class MaybeExtensions
	{
		public static Maybe<T> ToMaybe<T>(this T value)
		{
			return value;
		}
	}
}
