/*
 * Dialog interfaces for the designer. IWindow covers modal display, a close event and a nullable
 * result. Each derived interface adds what its dialog yields: command list events, a query or sort
 * condition, or an image path, built-in flag and color.
 */
using System;
using System.Collections.Generic;
using GrapeCity.Forguncy.Commands;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface IWindow
    {
        bool? ShowDialog();

        event EventHandler Closed;

        bool? DialogResult { get; }
    }

    public interface ICommandWindow : IWindow
    {
        event Func<List<Command>> InitCommandEvent;

        event EventHandler<List<Command>> UpdateCommandEvent;
    }

    public interface IQueryConditionWindow : IWindow
    {
        object QueryCondition { get; }
    }

    public interface ISortConditionWindow : IWindow
    {
        object SortCondition { get; }
    }

    public interface ISelectImageWindow : IWindow
    {
        string ImagePath { get; }
        bool BuiltIn { get; }

        string ImageColor { get; }
    }
}
