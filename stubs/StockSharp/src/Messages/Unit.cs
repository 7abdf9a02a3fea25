// Stand-in for StockSharp's Unit (StockSharp.Messages): a value in price units, percent or price steps, and ApplyOffset, which shifts a price by one.
namespace StockSharp.Messages
{
	using System;

	public enum UnitTypes
	{
		Absolute,
		Percent,
		Step,
	}

	public class Unit
	{
		public Unit() : this(0) { }

		public Unit(decimal value, UnitTypes type = UnitTypes.Absolute)
		{
			Value = value;
			Type = type;
		}

		public decimal Value { get; }
		public UnitTypes Type { get; }

		public static implicit operator Unit(decimal value) => new Unit(value);

		/// <summary>An absolute unit's value; other units have no price of their own.</summary>
		public static explicit operator decimal(Unit unit) =>
			unit.Type == UnitTypes.Absolute ? unit.Value : throw new InvalidCastException(unit.Type + " unit has no absolute value.");

		public static bool operator ==(Unit left, Unit right) => Equals(left, right);
		public static bool operator !=(Unit left, Unit right) => !Equals(left, right);

		public override bool Equals(object obj) => obj is Unit unit && unit.Value == Value && unit.Type == Type;
		public override int GetHashCode() => Value.GetHashCode() ^ (int)Type;
		public override string ToString() => Value + (Type == UnitTypes.Percent ? "%" : Type == UnitTypes.Step ? " steps" : "");
	}
}

namespace StockSharp.Algo
{
	using StockSharp.BusinessEntities;
	using StockSharp.Messages;

	public static class UnitHelper
	{
		/// <summary>
		/// Moves the price towards the other side of the book by the offset: up for a buy, down for a sell.
		/// A percent offset is taken of the price, a step offset in the security's price steps.
		/// </summary>
		public static Unit ApplyOffset(this Unit price, Sides side, Unit offset, Security security)
		{
			var value = (decimal)price;
			var shift = offset.Type == UnitTypes.Percent ? value * offset.Value / 100
				: offset.Type == UnitTypes.Step ? offset.Value * security.PriceStep : offset.Value;
			return side == Sides.Buy ? value + shift : value - shift;
		}
	}
}
