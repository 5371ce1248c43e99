using System;
using System.Diagnostics;

namespace DesignByContract
{
    /// <summary>
    /// 使用PreConditionFramework实现合约化设计(Design By Contract)的开发方式。<br/>
    /// 合约化设计是一种开发思想，一种方式，它并不依赖特定的平台或语言。
    /// </summary>
    internal sealed class Contract
    {
        /// <summary>
        /// Exposed as object, so it is cast to IDbcStrategy before use.
        /// </summary>
        public static readonly object NotNull;
        public static readonly object NotEmpty;

        private static bool mDisabled;

        /// <summary>
        /// This is the runtime switch only. The compile-time symbols decide whether the check calls
        /// exist at all.
        /// </summary>
        private static bool Enabled
        {
            get { return !mDisabled; }
            set { mDisabled = !value; }
        }

        static Contract()
        {
            NotNull = new NotNullConstraint();
            NotEmpty = new NotEmptyConstraint();
            // Checking starts enabled.
            mDisabled = false;
        }

        #region Strategies
        public static IDbcStrategy IsOfType<TargetType>()
        {
            return new IsOfTypeConstraint<TargetType>();
        }

        public static IDbcStrategy GreaterThan<TComparableType>(TComparableType anochr)
        {
            return new GreaterThanConstraint<TComparableType>(anochr);
        }

        public static IDbcStrategy LessThan<TComparableType>(TComparableType anochr)
        {
            return new LessThanConstraint<TComparableType>(anochr);
        }

        public static IDbcStrategy GreaterThanOrEqual<TComparableType>(TComparableType anochr)
        {
            return new GreaterThanOrEqualConstraint<TComparableType>(anochr);
        }

        public static IDbcStrategy LessThanOrEqual<TComparableType>(TComparableType anochr)
        {
            return new LessThanOrEqualConstraint<TComparableType>(anochr);
        }

        private sealed class NotNullConstraint : IDbcStrategy
		{
			public bool Matches(object arg)
			{
				return arg == null ? false : true;
			}

			public string ErrorMsg(string varName)
			{
				return string.Format(Resources3.StringTable.GetString(115192), varName);
			}
        }

        private sealed class NotEmptyConstraint : IDbcStrategy
        {
            public bool Matches(object arg)
            {
                if (arg == null)
                    return false;

                // Only null and "" fail, so a whitespace string such as " " counts as non-empty.
                if (arg is string)
                    return !string.IsNullOrEmpty(arg as string);

                if (arg is System.Array)
                {
                    System.Array arr = arg as System.Array;
                    if (arr.Length > 0)
                        return true;

                    return false;
                }

                if (arg is System.Collections.ICollection)
                {
                    System.Collections.ICollection iCollection = arg as System.Collections.ICollection;
                    if (iCollection.Count > 0)
                        return true;

                    return false;
                }

                // Any other object, including an enumerable that is not an ICollection, counts as
                // non-empty.
                return true;
            }

            public string ErrorMsg(string varName) { return string.Format(Resources3.StringTable.GetString(115238), varName); }
        }

        /// <summary>
        /// arg需要是特定的类型或特定类型的子类
        /// </summary>
        private sealed class IsOfTypeConstraint<TargetType> : IDbcStrategy
        {
            /// <summary>
            /// Null never matches, and instances of derived types do.
            /// </summary>
            public bool Matches(object arg) { return arg is TargetType; }
            /// <summary>
            /// The format receives the variable name as {0} and the target type as {1}.
            /// </summary>
            public string ErrorMsg(string varName) { return string.Format(Resources3.StringTable.GetString(115302), varName, typeof(TargetType)); }
        }

        /// <summary>
        /// arg需要是一个可比较的对象, 且arg.CompareTo(anchor)>0
        /// </summary>
        private sealed class GreaterThanConstraint<TComparableType>
            : IDbcStrategy
        {
            private TComparableType mAnochr;
            public GreaterThanConstraint(TComparableType anochr) { mAnochr = anochr; }

            public bool Matches(object arg)
            {
                // The type test comes first, so null or a value of another type fails instead of
                // throwing. A boxed 5L against an int anchor fails even though it is larger. The
                // IComparable cast throws if TComparableType does not implement it. With
                // GreaterThan(0), 5 matches and 0 does not.
                if (arg is TComparableType && ((IComparable)arg).CompareTo(mAnochr) > 0)
                    return true;

                return false;
            }

            /// <summary>
            /// The format receives the variable name as {0} and the anchor as {1}.
            /// </summary>
            public string ErrorMsg(string varName) { return string.Format(Resources3.StringTable.GetString(115362), varName, mAnochr); }
        }

        /// <summary>
        /// arg需要是一个可比较的对象, 且arg.CompareTo(anchor)>=0
        /// </summary>
        private sealed class GreaterThanOrEqualConstraint<TComparableType>
            : IDbcStrategy
        {
            private TComparableType mAnochr;
            public GreaterThanOrEqualConstraint(TComparableType anochr) { mAnochr = anochr; }

            public bool Matches(object arg)
            {
                // Same rules as GreaterThan, but a value equal to the anchor also matches: 0
                // against 0 passes.
                if (arg is TComparableType && ((IComparable)arg).CompareTo(mAnochr) >= 0)
                    return true;

                return false;
            }

            public string ErrorMsg(string varName) { return string.Format(Resources3.StringTable.GetString(115400), varName, mAnochr); }
        }

        /// <summary>
        /// arg需要是一个可比较的对象, 且arg.CompareTo(anchor)&lt;0
        /// </summary>
        private sealed class LessThanConstraint<TComparableType>
            : IDbcStrategy
        {
            private TComparableType mAnochr;
            public LessThanConstraint(TComparableType anochr) { mAnochr = anochr; }

            public bool Matches(object arg)
            {
                // A value equal to the anchor fails: 0 against LessThan(0) fails.
                if (arg is TComparableType && ((IComparable)arg).CompareTo(mAnochr) < 0)
                    return true;

                return false;
            }

            public string ErrorMsg(string varName) { return string.Format(Resources3.StringTable.GetString(115440), varName, mAnochr); }
        }

        /// <summary>
        /// arg需要是一个可比较的对象, 且arg.CompareTo(anchor)&lt;=0
        /// </summary>
        private sealed class LessThanOrEqualConstraint<TComparableType>
            : IDbcStrategy
        {
            private TComparableType mAnochr;
            public LessThanOrEqualConstraint(TComparableType anochr) { mAnochr = anochr; }

            public bool Matches(object arg)
            {
                if (arg is TComparableType && ((IComparable)arg).CompareTo(mAnochr) <= 0)
                    return true;

                return false;
            }

            public string ErrorMsg(string varName) { return string.Format(Resources3.StringTable.GetString(115478), varName, mAnochr); }
        }
		#endregion

		#region Precondition
		/// <summary>
        /// 前置条件
        /// </summary>
        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        [Conditional("DBC_CHECK_PRECONDITION")]
        public static void Require(bool result, Object hintTxt)
        {
            // Reached only if the calling build defines one of the four DBC_CHECK symbols.
            // Otherwise the compiler drops the whole call, including evaluation of its arguments.
            if (Enabled && result == false)
                throw new PreconditionException((string)hintTxt);
        }
        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        [Conditional("DBC_CHECK_PRECONDITION")]
        public static void Require(bool result, Object hintTxt, Object exception)
        {
            // hintTxt must be a string or null, and exception an Exception or null. Any other type
            // throws InvalidCastException here instead of the contract exception.
            if (Enabled && result == false)
                throw new PreconditionException((string)hintTxt, (Exception)exception);
        }
        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        [Conditional("DBC_CHECK_PRECONDITION")]
        public static void Require(bool result)
        {
            if (Enabled && result == false)
                throw new PreconditionException(Resources3.StringTable.GetString(115026));
        }

        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        [Conditional("DBC_CHECK_PRECONDITION")]
        public static void RequireConstraints(object arg, object name, params IDbcStrategy[] strategies)
        {
            bool isOk = true;
            string strMsg = null;
            // The strategies run before Enabled is consulted, so Matches and ErrorMsg are
            // evaluated even when checking is off. Only the throw depends on Enabled.
            PrStrategies(arg, name, strategies, out isOk, out strMsg);

            if (Enabled == false)
                return;

            if(isOk == false)
                throw new PreconditionException(strMsg);
        }
        #endregion

        #region Postcondition
        /// <summary>
        /// 后置条件
        /// </summary>
        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        public static void Ensure(bool result, Object hintTxt)
        {
            // Postcondition calls survive only with DBC_CHECK_ALL, DBC_CHECK_INVARIANT or
            // DBC_CHECK_POSTCONDITION, so a precondition-only build drops them.
            if (Enabled && result == false)
                throw new PostconditionException((string)hintTxt);
        }
        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        public static void Ensure(bool result, Object hintTxt, Object exception)
        {
            if (Enabled && result == false)
                throw new PostconditionException((string)hintTxt, (Exception)exception);
        }
        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        public static void Ensure(bool result)
        {
            if (Enabled && result == false)
                throw new PostconditionException(Resources3.StringTable.GetString(115070));
        }

        [Conditional("DBC_CHECK_ALL")]
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_POSTCONDITION")]
        public static void EnsureConstraints(object arg, object name, params IDbcStrategy[] strategies)
        {
            bool isOk = true;
            string strMsg = null;
            PrStrategies(arg, name, strategies, out isOk, out strMsg);

            if (Enabled == false)
                return;

            if (isOk == false)
                throw new PostconditionException(strMsg);
        }
        #endregion

        #region Invariant
        /// <summary>
        /// 不变式
        /// </summary>
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_ALL")]
        public static void Invariant(bool result, Object hintTxt)
        {
            // Invariant calls survive only with DBC_CHECK_INVARIANT or DBC_CHECK_ALL.
            if (Enabled && result == false)
                throw new InvariantException((string)hintTxt);
        }
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_ALL")]
        public static void Invariant(bool result, Object hintTxt, Object exception)
        {
            if (Enabled && result == false)
                throw new InvariantException((string)hintTxt, (Exception)exception);
        }
        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_ALL")]
        public static void Invariant(bool result)
        {
            if (Enabled && result == false)
                throw new InvariantException(Resources3.StringTable.GetString(115116));
        }

        [Conditional("DBC_CHECK_INVARIANT")]
        [Conditional("DBC_CHECK_ALL")]
        public static void InvariantConstraints(object arg, object name, params IDbcStrategy[] strategies)
        {
            bool isOk = true;
            string strMsg = null;
            PrStrategies(arg, name, strategies, out isOk, out strMsg);

            if (Enabled == false)
                return;

            if (isOk == false)
                throw new InvariantException(strMsg);
        }
        #endregion

        #region Assertion
        /// <summary>
        /// 内在的断言，必须是正确的条件
        /// </summary>
        [Conditional("DBC_CHECK_ALL")]
        public static void Assert(bool result, Object hintTxt)
        {
            // Assertions are the narrowest level and survive only with DBC_CHECK_ALL.
            if (Enabled && result == false)
                throw new AssertionException((string)hintTxt);
        }
        [Conditional("DBC_CHECK_ALL")]
        public static void Assert(bool result, Object hintTxt, Object exception)
        {
            if (Enabled && result == false)
                throw new AssertionException((string)hintTxt, (Exception)exception);
        }
        [Conditional("DBC_CHECK_ALL")]
        public static void Assert(bool result)
        {
            if (Enabled && result == false)
                throw new AssertionException(Resources3.StringTable.GetString(115154));
        }

        [Conditional("DBC_CHECK_ALL")]
        public static void AssertConstraints(object arg, object name, params IDbcStrategy[] strategies)
        {
            bool isOk = true;
            string strMsg = null;
            PrStrategies(arg, name, strategies, out isOk, out strMsg);

            if (Enabled == false)
                return;

            if (isOk == false)
                throw new AssertionException(strMsg);
        }
        #endregion

        #region framework
        /// <summary>
        /// Only static members are used, so no instances are created.
        /// </summary>
        private Contract()
        { }

        /// <summary>
        /// 前置条件的strategy不知道变量的名字和断言的信息, 现在补足这些变量
        /// </summary>
        private static void PrStrategies(object arg, object name, IDbcStrategy[] strategies, out bool isOk, out string errorMsg)
        {
            isOk = true;
            errorMsg = null;

            // With no strategies, or a null array, the rule defaults to NotNull. For example,
            // RequireConstraints(x, "x") with x null fails with the not-null message.
            if (strategies == null || strategies.Length == 0)
            {
                IDbcStrategy notNull = (IDbcStrategy)NotNull;
                if (notNull.Matches(arg) == false)
                {
                    isOk = false;
                    // name must be a string or null, or this cast throws InvalidCastException.
                    errorMsg = notNull.ErrorMsg((string)name);
                }
                return;
            }

            // The first failing strategy wins and the rest are not evaluated, so order decides the
            // message. For a null arg, (NotNull, GreaterThan(0)) reports not-null, while
            // (GreaterThan(0), NotNull) reports the greater-than message.
            foreach (IDbcStrategy iDbcStrategy in strategies)
            {
                bool ret = iDbcStrategy.Matches(arg);
                if (ret == false)
                {
                    isOk = false;
                    errorMsg = iDbcStrategy.ErrorMsg((string)name);
                    break;
                }
            }//for
        }
        #endregion

        /// <summary>
        /// DesignByContract框架中各种strategy需要实现的接口
        /// </summary>
        internal interface IDbcStrategy
        {
            /// <summary>
            /// Returns true when arg satisfies the rule. A false result makes the caller request
            /// ErrorMsg for the variable name.
            /// </summary>
            bool Matches(object arg);
            string ErrorMsg(string varName);
        }
    }//class Contract
}//namespace DesignByContract
