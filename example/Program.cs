/*
 * Prints one line per group of enum extension calls on Fruit: display text, membership, the
 * name-to-number dictionary, numeric conversions, parsing and member lists.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Belterel.Extensions.EnumExtensons;

Console.WriteLine($"Display: {Fruit.Apple.Display()}");
Console.WriteLine($"In: {Fruit.Apple.In(Fruit.Apple, Fruit.Pear)}, NotIn: {Fruit.Apple.NotIn(Fruit.Pear)}");
Console.WriteLine($"ToDictionary: {string.Join(", ", Fruit.Apple.ToDictionary())}");
Console.WriteLine($"ToInt: {Fruit.Pear.ToInt()}, ToByte: {Fruit.Pear.ToByte()}");
Console.WriteLine($"ToEnum: {"Pear".ToEnum<Fruit>()}, {1.ToEnum<Fruit>()}, {((byte)2).ToEnum<Fruit>()}");
Console.WriteLine($"Names: {string.Join(", ", Fruit.Apple.Names())}");
Console.WriteLine($"Values: {string.Join(", ", (Fruit[])Fruit.Apple.Values())}");

/// <summary>
/// Apple has only a Display name and Pear only a Description, so each attribute kind is exercised
/// once.
/// </summary>
enum Fruit
{
    [Display(Name = "Red apple")]
    Apple = 1,
    [Description("Green pear")]
    Pear = 2
}
