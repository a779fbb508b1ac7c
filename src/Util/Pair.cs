/*
 * Immutable value types that each store the numbers for one or more numeric settings: a step, a
 * current value, and a lower and an upper bound, plus a decimal-place count for floats. The
 * multi-setting structs hold two to five single settings, and each of them has a second
 * constructor that takes the flat numbers in order and builds the parts. No constructor here
 * checks the numbers, so a value outside its bounds or a minimum above its maximum is stored as
 * given.
 */
namespace Gallerex.Sdk.Util
{
	/// <summary>
	/// The constructor sets all five properties, and the private setters keep them fixed
	/// afterwards. default(FloatPropertySetting) has every member at zero.
	/// </summary>
	public struct FloatPropertySetting
	{
		public int DecimalPlaces { get; private set; }
		public float Increment { get; private set; }
		public float Value { get; private set; }
		public float MinValue { get; private set; }
		public float MaxValue { get; private set; }

		/// <summary>
		/// : this() zeroes the struct first. Struct constructors must assign every field before
		/// auto-property setters may be called, and this satisfies that rule.
		/// </summary>
		public FloatPropertySetting(int decimalPlaces, float increment, float value, float minValue, float maxValue)
			: this()
		{
			this.DecimalPlaces = decimalPlaces;
			this.Increment = increment;
			this.Value = value;
			this.MinValue = minValue;
			this.MaxValue = maxValue;
		}
	}

	/// <summary>
	/// Integer counterpart without decimal places, built with the same zero-then-assign constructor
	/// pattern.
	/// </summary>
	public struct IntPropertySetting
	{
		public int Increment { get; private set; }
		public int Value { get; private set; }
		public int MinValue { get; private set; }
		public int MaxValue { get; private set; }

		public IntPropertySetting(int increment, int value, int minValue, int maxValue)
			: this()
		{
			this.Increment = increment;
			this.Value = value;
			this.MinValue = minValue;
			this.MaxValue = maxValue;
		}
	}

	/// <summary>
	/// Pairs two float settings. As a struct it holds copies, so later changes to a source variable
	/// do not reach it.
	/// </summary>
	public struct FloatFloatPropertySetting
	{
		public FloatPropertySetting Float1PropertySetting { get; private set; }
		public FloatPropertySetting Float2PropertySetting { get; private set; }

		public FloatFloatPropertySetting(FloatPropertySetting float1PropertySetting, FloatPropertySetting float2PropertySetting)
			: this()
		{
			this.Float1PropertySetting = float1PropertySetting;
			this.Float2PropertySetting = float2PropertySetting;
		}

		/// <summary>
		/// Arguments 1 to 5 build Float1PropertySetting and arguments 6 to 10 build
		/// Float2PropertySetting, each in the order decimal places, increment, value, min, max. The
		/// result is then passed to the two-setting constructor.
		/// </summary>
		public FloatFloatPropertySetting(
			int float1DecimalPlaces, float float1Increment, float float1Value, float float1MinValue, float float1MaxValue,
			int float2DecimalPlaces, float float2Increment, float float2Value, float float2MinValue, float float2MaxValue)
			: this(new FloatPropertySetting(float1DecimalPlaces, float1Increment, float1Value, float1MinValue, float1MaxValue),
					new FloatPropertySetting(float2DecimalPlaces, float2Increment, float2Value, float2MinValue, float2MaxValue))
		{
		}
	}

	/// <summary>
	/// Pairs two integer settings. Its default value has zeros in both.
	/// </summary>
	public struct IntIntPropertySetting
	{
		public IntPropertySetting Int1PropertySetting { get; private set; }
		public IntPropertySetting Int2PropertySetting { get; private set; }

		public IntIntPropertySetting(IntPropertySetting int1PropertySetting, IntPropertySetting int2PropertySetting)
			: this()
		{
			this.Int1PropertySetting = int1PropertySetting;
			this.Int2PropertySetting = int2PropertySetting;
		}

		/// <summary>
		/// Arguments 1 to 4 go to the first setting as increment, value, min and max, and arguments
		/// 5 to 8 go to the second.
		/// </summary>
		public IntIntPropertySetting(
			int int1Increment, int int1Value, int int1MinValue, int int1MaxValue,
			int int2Increment, int int2Value, int int2MinValue, int int2MaxValue)
			: this(new IntPropertySetting(int1Increment, int1Value, int1MinValue, int1MaxValue),
					new IntPropertySetting(int2Increment, int2Value, int2MinValue, int2MaxValue))
		{
		}
	}

	/// <summary>
	/// Holds three float settings in the order given.
	/// </summary>
	public struct FloatFloatFloatPropertySetting
	{
		public FloatPropertySetting Float1PropertySetting { get; private set; }
		public FloatPropertySetting Float2PropertySetting { get; private set; }
		public FloatPropertySetting Float3PropertySetting { get; private set; }

		public FloatFloatFloatPropertySetting(FloatPropertySetting float1PropertySetting, FloatPropertySetting float2PropertySetting, FloatPropertySetting float3PropertySetting)
			: this()
		{
			this.Float1PropertySetting = float1PropertySetting;
			this.Float2PropertySetting = float2PropertySetting;
			this.Float3PropertySetting = float3PropertySetting;
		}

		/// <summary>
		/// Fifteen arguments in three groups of five, each group in the FloatPropertySetting
		/// parameter order.
		/// </summary>
		public FloatFloatFloatPropertySetting(
			int float1DecimalPlaces, float float1Increment, float float1Value, float float1MinValue, float float1MaxValue,
			int float2DecimalPlaces, float float2Increment, float float2Value, float float2MinValue, float float2MaxValue,
			int float3DecimalPlaces, float float3Increment, float float3Value, float float3MinValue, float float3MaxValue)
			: this(new FloatPropertySetting(float1DecimalPlaces, float1Increment, float1Value, float1MinValue, float1MaxValue),
					new FloatPropertySetting(float2DecimalPlaces, float2Increment, float2Value, float2MinValue, float2MaxValue),
					new FloatPropertySetting(float3DecimalPlaces, float3Increment, float3Value, float3MinValue, float3MaxValue))
		{
		}
	}

	/// <summary>
	/// Holds four float settings in the order given.
	/// </summary>
	public struct FloatFloatFloatFloatPropertySetting
	{
		public FloatPropertySetting Float1PropertySetting { get; private set; }
		public FloatPropertySetting Float2PropertySetting { get; private set; }
		public FloatPropertySetting Float3PropertySetting { get; private set; }
		public FloatPropertySetting Float4PropertySetting { get; private set; }

		public FloatFloatFloatFloatPropertySetting(FloatPropertySetting float1PropertySetting, FloatPropertySetting float2PropertySetting, FloatPropertySetting float3PropertySetting, FloatPropertySetting float4PropertySetting)
			: this()
		{
			this.Float1PropertySetting = float1PropertySetting;
			this.Float2PropertySetting = float2PropertySetting;
			this.Float3PropertySetting = float3PropertySetting;
			this.Float4PropertySetting = float4PropertySetting;
		}

		/// <summary>
		/// Twenty arguments in four groups of five. Every group has the same int and float shape,
		/// so a group placed out of order is still accepted and lands in the wrong slot.
		/// </summary>
		public FloatFloatFloatFloatPropertySetting(
			int float1DecimalPlaces, float float1Increment, float float1Value, float float1MinValue, float float1MaxValue,
			int float2DecimalPlaces, float float2Increment, float float2Value, float float2MinValue, float float2MaxValue,
			int float3DecimalPlaces, float float3Increment, float float3Value, float float3MinValue, float float3MaxValue,
			int float4DecimalPlaces, float float4Increment, float float4Value, float float4MinValue, float float4MaxValue)
			: this(new FloatPropertySetting(float1DecimalPlaces, float1Increment, float1Value, float1MinValue, float1MaxValue),
					new FloatPropertySetting(float2DecimalPlaces, float2Increment, float2Value, float2MinValue, float2MaxValue),
					new FloatPropertySetting(float3DecimalPlaces, float3Increment, float3Value, float3MinValue, float3MaxValue),
					new FloatPropertySetting(float4DecimalPlaces, float4Increment, float4Value, float4MinValue, float4MaxValue))
		{
		}
	}

	/// <summary>
	/// Holds five float settings, the widest struct here.
	/// </summary>
	public struct FloatFloatFloatFloatFloatPropertySetting
	{
		public FloatPropertySetting Float1PropertySetting { get; private set; }
		public FloatPropertySetting Float2PropertySetting { get; private set; }
		public FloatPropertySetting Float3PropertySetting { get; private set; }
		public FloatPropertySetting Float4PropertySetting { get; private set; }
		public FloatPropertySetting Float5PropertySetting { get; private set; }

		public FloatFloatFloatFloatFloatPropertySetting(FloatPropertySetting float1PropertySetting, FloatPropertySetting float2PropertySetting, FloatPropertySetting float3PropertySetting, FloatPropertySetting float4PropertySetting, FloatPropertySetting float5PropertySetting)
			: this()
		{
			this.Float1PropertySetting = float1PropertySetting;
			this.Float2PropertySetting = float2PropertySetting;
			this.Float3PropertySetting = float3PropertySetting;
			this.Float4PropertySetting = float4PropertySetting;
			this.Float5PropertySetting = float5PropertySetting;
		}

		/// <summary>
		/// Twenty-five arguments in five groups of five, built into five FloatPropertySetting
		/// values before the five-setting constructor is chained.
		/// </summary>
		public FloatFloatFloatFloatFloatPropertySetting(
			int float1DecimalPlaces, float float1Increment, float float1Value, float float1MinValue, float float1MaxValue,
			int float2DecimalPlaces, float float2Increment, float float2Value, float float2MinValue, float float2MaxValue,
			int float3DecimalPlaces, float float3Increment, float float3Value, float float3MinValue, float float3MaxValue,
			int float4DecimalPlaces, float float4Increment, float float4Value, float float4MinValue, float float4MaxValue,
			int float5DecimalPlaces, float float5Increment, float float5Value, float float5MinValue, float float5MaxValue)
			: this(new FloatPropertySetting(float1DecimalPlaces, float1Increment, float1Value, float1MinValue, float1MaxValue),
					new FloatPropertySetting(float2DecimalPlaces, float2Increment, float2Value, float2MinValue, float2MaxValue),
					new FloatPropertySetting(float3DecimalPlaces, float3Increment, float3Value, float3MinValue, float3MaxValue),
					new FloatPropertySetting(float4DecimalPlaces, float4Increment, float4Value, float4MinValue, float4MaxValue),
					new FloatPropertySetting(float5DecimalPlaces, float5Increment, float5Value, float5MinValue, float5MaxValue))
		{
		}
	}
}
