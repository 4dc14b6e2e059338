/*
 * Walks dotted member paths by reflection. InvokeMember calls each segment of a name in turn on
 * the result of the previous call and returns null as soon as a call yields null. GetMember reads
 * a property, field or parameterless method at each step, carrying the value and its declared type
 * into the next step, and returns the last member together with its owner object, value and type.
 */
using System;
using System.Reflection;

namespace SylaBex
{
    public class Invoke
    {
        /// <summary>
        /// Result of GetMember: the member found for the last segment, the object it was read from,
        /// the value read, and that member's declared Type held in ValueType.
        /// </summary>
        public class GetMemberResult
        {
            public MemberInfo MemberInfo = null;
            public object Object = null;
            public object Value = null;
            public object ValueType = null;
        }

        public static object InvokeMember(Type t, string name, BindingFlags flags, Binder binder, object target, object[] args)
        {
            //类型为null或者name为空返回null
            if (t == null || name == null || name.Length == 0) return null;
            //获取第一节点的字符串,准备Method调用,目前支持格式为Type.Method.Method.Method
            string method = name.Split('.')[0];
            // Every segment is looked up on the same type t and passed the same args; only the
            // target changes to the previous result, so for "A.B" member B must be reachable
            // through t.
            object o = t.InvokeMember(method, flags, binder, target, args);
            if (o == null) return o;
            int nextIndex = name.IndexOf(".");
            if (nextIndex < 0 || nextIndex == name.Length - 1) return o;
            name = name.Substring(nextIndex + 1);
            return InvokeMember(t, name, flags, binder, o, args);
        }

        /// <summary>
        /// 根据类型反射取得指定的成员
        /// </summary>
        /// <param name="t">类</param>
        /// <param name="name">成员名称</param>
        /// <returns>反射的成员组</returns>
        public static GetMemberResult GetMember(Type t, string name, object obj)
        {
            // A void method's return type ends the walk, so "Run.X" yields null when Run returns
            // void.
            if (t == null || t.ToString() == "System.Void" || name == null || name.Length == 0) return null;

            string[] names = name.Split('.');
            MemberInfo[] infos = t.GetMember(names[0]);
            if (infos == null || infos.Length <= 0) return null;

            // Only the first member with that name is used, so for overloads the choice rests on
            // the order GetMember returns; methods are invoked with no arguments.
            MemberInfo info = infos[0];
            object o = null;
            Type type = null;
            // With a null obj nothing is read and type stays null, so any further segment makes
            // the recursive call return null.
            if (obj != null)
            {
                //对于属性类型,先取得相关属性值
                if (info.MemberType == MemberTypes.Property)
                {
                    o = ((PropertyInfo)info).GetValue(obj, null);
                    type = ((PropertyInfo)info).PropertyType;
                }
                else if (info.MemberType == MemberTypes.Field) //对于字段类型,先取得相关字段值
                {
                    o = ((FieldInfo)info).GetValue(obj);
                    type = ((FieldInfo)info).FieldType;
                }
                else if (info.MemberType == MemberTypes.Method) //对于方法类型,先取得方法返回值
                {
                    o = ((MethodInfo)info).Invoke(obj, null);
                    type = ((MethodInfo)info).ReturnType;
                }
            }

            int nextIndex = name.IndexOf('.');
            if (nextIndex < 0 || nextIndex == name.Length - 1)
            {
                GetMemberResult r = new GetMemberResult();
                r.MemberInfo = info;
                r.Object = obj;
                r.Value = o;
                r.ValueType = type;

                return r;
            }
            else
            {
                name = name.Substring(nextIndex + 1);
                // The next step searches the declared type, not the runtime type of o, so members
                // that exist only on a subclass are not found.
                return GetMember(type, name, o);
            }

        }

        public static GetMemberResult GetMember(object obj, string name)
        {
            if (obj == null || name == null || name.Length == 0) return null;

            return GetMember(obj.GetType(), name, obj);
        }
    }
}
