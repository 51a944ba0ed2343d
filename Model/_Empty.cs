namespace Model {
public partial class ClsGy_QCCheckProjectSub {}
}
