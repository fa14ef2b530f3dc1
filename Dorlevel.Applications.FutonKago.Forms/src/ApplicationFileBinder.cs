/*
 * Limits which types a BinaryFormatter may create while reading a file. BindToType resolves the
 * assembly-qualified name it is given and checks it with isDataType. A rejected type causes a
 * SerializationException before any instance is built. isDataType accepts primitives, string and
 * types from a fixed set of assemblies, and it recurses through arrays, List<> and Nullable<>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 開くファイル (ふとんかごファイル、単価・歩掛ファイル) から読み込む型を、このプログラムのデータの型
    /// (このプログラムと図形ライブラリの型、その配列・List・Nullable、基本型) に限ります。
    /// ほかの型を含むファイルは、その型を作る前に SerializationException で読めないファイルとします。
    /// </summary>
    public class ApplicationFileBinder : SerializationBinder
    {
        /// <summary>
        /// Any type defined in one of these assemblies is accepted, whatever its shape.
        /// </summary>
        private static readonly Assembly[] _dataAssemblies =
            { typeof(FutonKagoApplicationFile).Assembly, typeof(ApplicationFileBinder).Assembly, typeof(Vector).Assembly };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType without throwOnError returns null for a name it cannot resolve, and the
            // check below turns that into the same exception.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !isDataType(type))
            {
                throw new SerializationException(string.Format("{0} はファイルから読み込めない型です。", typeName));
            }
            return type;
        }

        private static bool isDataType(Type type)
        {
            if (type.IsArray)
            {
                return isDataType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                // Other generics are refused even when their arguments are data types. For
                // example, List<int[]> passes by recursing to int[] and then int.
                return (definition == typeof(List<>) || definition == typeof(Nullable<>)) && type.GetGenericArguments().All(isDataType);
            }
            // IsPrimitive covers int, double and bool but not decimal or DateTime, so those pass
            // only if defined in a listed assembly.
            return type.IsPrimitive || type == typeof(string) || _dataAssemblies.Contains(type.Assembly);
        }
    }
}
