/*
 * Byte-sized bit flags; GameAndActor is 0x03, both Game and Actor bits set.
 */
using System;

[Flags]
public enum PropertyTypeFlag : byte { None = 0x00, Game = 0x01, Actor = 0x02, GameAndActor = Game | Actor };
