/*
 * Contract for a one-way conversion between two reference types, from entity to view.
 */
using System;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    interface IConverter<TSrc, TTrg> where TSrc : class
                                     where TTrg : class
    {
        TTrg Convert(TSrc objSrc);
    }
}
