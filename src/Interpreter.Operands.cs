/*
 * Defines three operand kinds for the interpreter: a numeric operand backed by a 16-bit short, a
 * by-reference operand that reads and writes raw memory at an address, and a handle that wraps
 * reflection objects and arrays. Each kind overrides the shared typed accessors, GetValue,
 * AssignFrom and Clone. AssignFrom accepts either another Operand, which is unwrapped or converted
 * first, or a plain boxed value. The by-reference kind decides how many bytes to touch and how to
 * interpret them from its stored target type, so every read and write depends on that type
 * matching the memory at the address.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class Interpreter
{
    private sealed partial class ShortOperand : NumericValue
    {
        public override void AssignFrom(object value)
        {
            // Operand input is narrowed through its own GetInt16 so each operand kind controls its
            // conversion; any other object goes through Convert.ToInt16, which throws
            // OverflowException for out-of-range numbers such as 40000.
            Operand operand = value as Operand;
            if (operand != null)
            {
                shortValue = operand.GetInt16();
            }
            else
            {
                shortValue = Convert.ToInt16(value);
            }
        }

        public override char GetChar()
        {
            // The 16 bits are reinterpreted rather than range-checked, so -1 becomes the char
            // U+FFFF.
            return (char)shortValue;
        }

        public override object GetValue()
        {
            return shortValue;
        }

        public override Operand Clone()
        {
            return new IntValue(shortValue);
        }

        public override sbyte GetSByte()
        {
            // In an unchecked context only the low byte survives: 300 (0x012C) becomes 44 (0x2C).
            return (sbyte)shortValue;
        }

        public override int ToInt32()
        {
            return shortValue;
        }

        public override ulong GetUInt64()
        {
            // Negative values sign-extend before reinterpretation, so -1 becomes ulong.MaxValue.
            return (ulong)shortValue;
        }

        public override uint ToUInt32()
        {
            return (uint)shortValue;
        }

        public override ushort ToUInt16()
        {
            return (ushort)shortValue;
        }

        public override short GetInt16()
        {
            return shortValue;
        }

        public override long ToInt64()
        {
            return shortValue;
        }

        public override byte GetByte()
        {
            return (byte)shortValue;
        }
    }

    private sealed partial class ByRefValue : Operand
    {
        /// <summary>
        /// The address is dereferenced directly and never freed here, so the memory it points to
        /// must stay valid and unmoved while this operand is used.
        /// </summary>
        private IntPtr pointer;
        /// <summary>
        /// Selects both the width and the interpretation of every read and write at pointer.
        /// </summary>
        private Type targetType;
        private static ConcurrentDictionary<Type, PointerCopyHandler> copierCache;

        static ByRefValue()
        {
            copierCache = new ConcurrentDictionary<Type, PointerCopyHandler>();
        }

        public override unsafe int ToInt32()
        {
            return *(int*)pointer.ToPointer();
        }

        public override IntPtr GetIntPtr()
        {
            long value;
            // When native pointers are not 4 bytes wide, all 8 bytes at pointer are read. On
            // 4-byte platforms only 4 bytes are read, so the result matches the native pointer
            // width.
            if (Operand.PointerSize != 4)
            {
                value = ToInt64();
            }
            else
            {
                value = ToInt32();
            }
            return new IntPtr(value);
        }

        public override unsafe object GetValue()
        {
            // Primitive type codes are read with a typed dereference and boxed as that type. Char
            // and UInt64 are read through ushort and long, which have the same size, and are then
            // cast back.
            TypeCode typeCode = Type.GetTypeCode(targetType);
            switch (typeCode)
            {
                case TypeCode.Char:
                    return (char)(*(ushort*)pointer.ToPointer());
                case TypeCode.SByte:
                    return *(sbyte*)pointer.ToPointer();
                case TypeCode.Byte:
                    return *(byte*)pointer.ToPointer();
                case TypeCode.Int16:
                    return *(short*)pointer.ToPointer();
                case TypeCode.UInt16:
                    return *(ushort*)pointer.ToPointer();
                case TypeCode.Int32:
                    return *(int*)pointer.ToPointer();
                case TypeCode.UInt32:
                    return *(uint*)pointer.ToPointer();
                case TypeCode.Int64:
                    return *(long*)pointer.ToPointer();
                case TypeCode.UInt64:
                    return (ulong)(*(long*)pointer.ToPointer());
                case TypeCode.Single:
                    return *(float*)pointer.ToPointer();
                case TypeCode.Double:
                    return *(double*)pointer.ToPointer();
                default:
                    // Any other value type, including Boolean, Decimal and user structs, is copied
                    // out through its marshalled layout. Reference types, including String, raise
                    // ArgumentException.
                    if (targetType.IsValueType)
                    {
                        return Marshal.PtrToStructure(pointer, targetType);
                    }
                    throw new ArgumentException();
            }
        }

        public override unsafe long ToInt64()
        {
            return *(long*)pointer.ToPointer();
        }

        public override unsafe sbyte GetSByte()
        {
            return *(sbyte*)pointer.ToPointer();
        }

        public override unsafe double ToDouble()
        {
            return *(double*)pointer.ToPointer();
        }

        public override unsafe short GetInt16()
        {
            return *(short*)pointer.ToPointer();
        }

        public override unsafe void AssignFrom(object value)
        {
            Operand operand = value as Operand;
            if (operand != null)
            {
                // An Operand source is first wrapped for targetType and unboxed, so the Convert
                // calls below receive a value that is already close to the destination type.
                value = operand.CreateWrapper(targetType).GetValue();
            }

            TypeCode typeCode = Type.GetTypeCode(targetType);
            // Each Convert call throws on out-of-range input before the store happens, so the
            // memory is left unchanged when a conversion fails.
            switch (typeCode)
            {
                case TypeCode.Char:
                    *(char*)pointer.ToPointer() = Convert.ToChar(value);
                    return;
                case TypeCode.SByte:
                    *(sbyte*)pointer.ToPointer() = Convert.ToSByte(value);
                    return;
                case TypeCode.Byte:
                    *(byte*)pointer.ToPointer() = Convert.ToByte(value);
                    return;
                case TypeCode.Int16:
                    *(short*)pointer.ToPointer() = Convert.ToInt16(value);
                    return;
                case TypeCode.UInt16:
                    *(ushort*)pointer.ToPointer() = Convert.ToUInt16(value);
                    return;
                case TypeCode.Int32:
                    *(int*)pointer.ToPointer() = Convert.ToInt32(value);
                    return;
                case TypeCode.UInt32:
                    *(int*)pointer.ToPointer() = (int)Convert.ToUInt32(value);
                    return;
                case TypeCode.Int64:
                    *(long*)pointer.ToPointer() = Convert.ToInt64(value);
                    return;
                case TypeCode.UInt64:
                    *(long*)pointer.ToPointer() = (long)Convert.ToUInt64(value);
                    return;
                case TypeCode.Single:
                    *(float*)pointer.ToPointer() = Convert.ToSingle(value);
                    return;
                case TypeCode.Double:
                    *(double*)pointer.ToPointer() = Convert.ToDouble(value);
                    return;
                default:
                    if (targetType.IsValueType)
                    {
                        // Passing false means the old contents at pointer are overwritten without
                        // releasing anything they referenced.
                        Marshal.StructureToPtr(value, pointer, false);
                        return;
                    }
                    throw new ArgumentException();
            }
        }

        public override unsafe byte GetByte()
        {
            return *(byte*)pointer.ToPointer();
        }

        public override Operand Clone()
        {
            // The copy points at the same address, so a write through either operand is visible
            // through both.
            return new ByRefValue(targetType, pointer);
        }

        public override unsafe float GetSingle()
        {
            return *(float*)pointer.ToPointer();
        }

        public override unsafe ushort ToUInt16()
        {
            return *(ushort*)pointer.ToPointer();
        }

        public override unsafe ulong GetUInt64()
        {
            // The 8 bytes are read as long and reinterpreted, so the bit pattern comes back
            // unchanged.
            return (ulong)(*(long*)pointer.ToPointer());
        }

        public override unsafe char GetChar()
        {
            return (char)(*(ushort*)pointer.ToPointer());
        }

        public override unsafe uint ToUInt32()
        {
            return *(uint*)pointer.ToPointer();
        }

        private unsafe delegate void PointerCopyHandler(void* destination, void* source);
    }

    private partial class Handle : Operand
    {
        /// <summary>
        /// Holds whatever was last assigned, such as a Type, MethodBase, FieldInfo, array or any
        /// other object.
        /// </summary>
        private object target;

        public override IntPtr GetIntPtr()
        {
            // Only a method target has a native entry point to return; any other target throws
            // InvalidOperationException.
            MethodBase method = target as MethodBase;
            if (method == null)
            {
                throw new InvalidOperationException();
            }
            RuntimeMethodHandle methodHandle = method.MethodHandle;
            return methodHandle.GetFunctionPointer();
        }

        private static ConcurrentDictionary<Type, PointerCopier> handleCache = new ConcurrentDictionary<Type, PointerCopier>();

        public override Operand Clone()
        {
            return new Handle(target);
        }

        public override Operand ResolveTarget()
        {
            // The checks run in order. A Type, method or field is replaced by a Handle wrapping
            // its runtime handle. An array yields its element count, for example 5 for an int[5].
            // Anything else throws.
            Type type = target as Type;
            if (type != null)
            {
                return new Handle(type.TypeHandle);
            }

            MethodBase method = target as MethodBase;
            if (method != null)
            {
                return new Handle(method.MethodHandle);
            }

            FieldInfo field = target as FieldInfo;
            if (field != null)
            {
                return new Handle(field.FieldHandle);
            }

            Array array = target as Array;
            if (array != null)
            {
                return new IntValue(array.Length);
            }

            throw new InvalidOperationException();
        }

        public override object GetValue()
        {
            return target;
        }

        public override void AssignFrom(object value)
        {
            Operand operand = value as Operand;
            if (operand != null)
            {
                // An Operand source is unwrapped one level to its underlying object. No type check
                // follows, so target accepts any value.
                value = operand.GetValue();
            }
            target = value;
        }
    }
}
