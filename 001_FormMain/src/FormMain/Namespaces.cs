namespace SystemCommand { }
namespace GARVIVEX.HydroNav.CorlDirectionCtrl { }
