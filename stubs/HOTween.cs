// Stand-in for the HOTween tween library: PlayerLoop steps each tween once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutElastic, EaseInOutBack }

	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}

	public class TweenParms
	{
		internal string property;
		internal object value;
		/// <summary>
		/// When no ease is set it stays Linear here, whereas HOTween falls back to its default
		/// ease, EaseOutQuart.
		/// </summary>
		internal EaseType easeType;
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string property, object value)
		{
			this.property = property;
			this.value = value;
			return this;
		}

		public TweenParms Ease(EaseType easeType)
		{
			this.easeType = easeType;
			return this;
		}

		// Amplitudes below 1 give the plain elastic curve, so the amplitude changes nothing here.
		public TweenParms Ease(EaseType easeType, float amplitude) => Ease(easeType);

		public TweenParms OnComplete(TweenDelegate.TweenCallback callback)
		{
			onComplete = callback;
			return this;
		}
	}

	public static class HOTween
	{
		internal class Tween
		{
			public object target, from;
			public PropertyInfo property;
			public TweenParms parms;
			public float duration, elapsed;
		}

		internal static List<Tween> tweens = new List<Tween>();

		public static void To(object target, float duration, TweenParms parms)
		{
			// Only properties can be tweened in this stub; HOTween also accepts fields.
			PropertyInfo property = target.GetType().GetProperty(parms.property);
			tweens.Add(new Tween { target = target, from = property.GetValue(target), property = property, parms = parms, duration = duration });
		}

		public static bool IsTweening(object target) => tweens.Exists(t => t.target == target);

		internal static void Step(float seconds)
		{
			foreach (Tween tween in tweens.ToArray())
			{
				tween.elapsed += seconds;
				if (tween.elapsed < tween.duration)
				{
					tween.property.SetValue(tween.target, Lerp(tween.from, tween.parms.value, Ease(tween.parms.easeType, tween.elapsed / tween.duration)));
					continue;
				}
				tween.property.SetValue(tween.target, tween.parms.value);
				tweens.Remove(tween);
				tween.parms.onComplete?.Invoke();
			}
		}

		/// <summary>
		/// Handles only structs made of float fields, such as Color; HOTween's plugins also tween
		/// other types such as int and string.
		/// </summary>
		static object Lerp(object from, object to, float k)
		{
			object value = Activator.CreateInstance(from.GetType());
			foreach (FieldInfo field in value.GetType().GetFields())
			{
				float a = (float)field.GetValue(from);
				field.SetValue(value, a + ((float)field.GetValue(to) - a) * k);
			}
			return value;
		}

		static float Ease(EaseType easeType, float t)
		{
			const double back = 1.70158 * 1.525;
			switch (easeType)
			{
				case EaseType.EaseOutElastic:
					return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
				case EaseType.EaseInOutBack:
					return (float)(t < 0.5 ? Math.Pow(2 * t, 2) * ((back + 1) * 2 * t - back) / 2 : (Math.Pow(2 * t - 2, 2) * ((back + 1) * (2 * t - 2) + back) + 2) / 2);
				default:
					return t;
			}
		}
	}
}
